using UnityEngine;

public class st7_douzou_c : MonoBehaviour {
	
	public item_m item_m;
	public st7_douzou st7_douzou;
	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {}
	/// <summary>
	/// The statue only reacts while item1 equals 2.
	/// </summary>
	void OnClick() {


		if (item_m.item1 == 2) {
			st7_douzou.seikou ();
		}
	}
}
