/*
 * Pages through four spreads of two objects each. Buttons named p_next or p_pre move item_m.page_i
 * between 0 and 3, hiding the current pair and showing the next or previous one. The page sound is
 * spawned on every click, even at either end.
 */
using UnityEngine;
public class page : MonoBehaviour {
	public GameObject p1;
	public GameObject p2;
	public GameObject p3;
	public GameObject p4;
	public GameObject p5;
	public GameObject p6;
	public GameObject p7;
	public GameObject p8;
	public item_m item_m;
	public GameObject page_se;
	private GameObject soune_i;
	// Use this for initialization
	void Start () {
		// Start activates only p1 and p2 and does not reset page_i. The pairs shown match page_i
		// only if page_i begins at 0 and p3 to p8 begin inactive.
		p1.SetActive (true);
		p2.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick(){
		soune_i = Instantiate (page_se)as GameObject;
		if (transform.name == "p_next") {
			if (item_m.page_i == 0) {
				item_m.page_i = 1;
				p1.SetActive (false);
				p2.SetActive (false);
				p3.SetActive (true);
				p4.SetActive (true);
			} else if (item_m.page_i == 1) {
				item_m.page_i = 2;
				p3.SetActive (false);
				p4.SetActive (false);
				p5.SetActive (true);
				p6.SetActive (true);
			} else if (item_m.page_i == 2) {
				item_m.page_i = 3;
				p5.SetActive (false);
				p6.SetActive (false);
				p7.SetActive (true);
				p8.SetActive (true);
			}
		}

		if (transform.name == "p_pre") {
			if (item_m.page_i == 1) {
				item_m.page_i = 0;
				p3.SetActive (false);
				p4.SetActive (false);
				p1.SetActive (true);
				p2.SetActive (true);
			} else if (item_m.page_i == 2) {
				item_m.page_i = 1;
				p5.SetActive (false);
				p6.SetActive (false);
				p4.SetActive (true);
				p3.SetActive (true);
			} else if (item_m.page_i == 3) {
				item_m.page_i = 2;
				p7.SetActive (false);
				p8.SetActive (false);
				p5.SetActive (true);
				p6.SetActive (true);
			}
		}
	}
}
