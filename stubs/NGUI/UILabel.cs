// Plain stand-in for NGUI's UILabel: only the text the game sets; nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text { get; set; }
}
