// Plain stand-in for NGUI's UISprite: only the tint colour the game sets (white, as NGUI starts); nothing is drawn.
using UnityEngine;

public class UISprite : MonoBehaviour
{
	public Color color { get; set; } = Color.white;
}
