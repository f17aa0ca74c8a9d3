/*
 * Picks this object's renderer material from the color index in item_m.magonote_c. It does this
 * once in Start and again whenever another script calls m_col.
 */
using UnityEngine;

public class magonote_col : MonoBehaviour {
	public item_m item_m;
	public Material mat_d;
	public Material mat_r;
	public Material mat_b;
	public Material mat_y;
	public Material mat_g;
	public Material mat_o;
	public Material mat_p;
	public Material mat_bk;	

	// Use this for initialization
	void Start () {
		m_col();
	}
	
	/// <summary>
	/// Index 0 maps to mat_d and 1 to 7 map to the following materials in field order, ending at
	/// mat_bk. Any other value leaves the current material as it is.
	/// </summary>
	public void m_col () {
		if (item_m.magonote_c == 0) {
			GetComponent<Renderer>().material = mat_d;
		} else if (item_m.magonote_c == 1) {
			GetComponent<Renderer>().material = mat_r;
		} else if (item_m.magonote_c == 2) {
			GetComponent<Renderer>().material = mat_b;
		} else if (item_m.magonote_c == 3) {
			GetComponent<Renderer>().material = mat_y;
		} else if (item_m.magonote_c == 4) {
			GetComponent<Renderer>().material = mat_g;
		} else if (item_m.magonote_c == 5) {
			GetComponent<Renderer>().material = mat_o;
		} else if (item_m.magonote_c == 6) {
			GetComponent<Renderer>().material = mat_p;
		} else if (item_m.magonote_c == 7) {
			GetComponent<Renderer>().material = mat_bk;
		} 
	}

	// Update is called once per frame
	void Update () {
	
	}
}
