/*
 * Handles a click on one of three axe buttons, telling them apart by object name. The first
 * accepted click stores the choice in item_m.ax_syurui, hides the chosen axe both in this UI and
 * on the stand, sends command 8 to item_m and notifies get_ui.
 */
using UnityEngine;

public class ono_ui_c : MonoBehaviour {
	public ono_ui ono_ui;
	public item_m item_m;
	private ono_dai ono_dai;
	public get_ui get_ui;
	public GameObject se;
	private GameObject se_i;

	// Use this for initialization
	void Start () {
		ono_dai = GameObject.Find ("ono_dai(Clone)").GetComponent<ono_dai>();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick(){
		// ones lives on the shared ono_ui, so it makes the choice once-only across all three
		// buttons. item_m.ono_nage being true also blocks the click.
		if (ono_ui.ones == false && item_m.ono_nage == false) {
			ono_ui.ones = true;
			if (transform.name == "ono_g") {
				ono_on_off (false , true , true);
				item_m.ax_syurui = 0;
				item_m.item1_meirei1 (8);
				ono_dai.ono_off (false , true , true);
				get_ui.st8_n_f();
			} else if (transform.name == "ono_s") {
				ono_on_off (true , false , true);
				item_m.ax_syurui = 1;
				item_m.item1_meirei1 (8);
				ono_dai.ono_off (true , false , true);
				get_ui.st8_n_f();
			} else if (transform.name == "ono_n") {
				item_m.ax_syurui = 2;
				ono_on_off (true, true, false);
				item_m.item1_meirei1 (8);
				ono_dai.ono_off (true , true , false);
				get_ui.st8_n_f();
			}
		}
	}

	void ono_on_off(bool g , bool s , bool n){
		ono_ui.ono_g.SetActive (g);
		ono_ui.ono_s.SetActive (s);
		ono_ui.ono_n.SetActive (n);
	}
}
