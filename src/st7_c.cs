/*
 * Steps the four rows of a rotating-tile puzzle whose objects and state live in st7_n. Each row
 * has four GameObjects, and the code treats one of them as visible. Clicking the visible one hides
 * it, shows the next, and stores the new index in that row's retu field.
 */
using UnityEngine;


public class st7_c : MonoBehaviour {
	public st7_n st7_n;

	public GameObject page_se;
	GameObject sound_i;

	void OnClick() {
		// The sound plays before the name check.
		sound_i = Instantiate (page_se) as GameObject;
		// The stored value is the shown object's number minus one, so it runs 0 to 3 and wraps.
		// Clicking r1_3 shows r_1_4 and sets retu1 to 3, and clicking r1_4 shows r_1_1 and sets
		// retu1 back to 0.
		if(transform.name=="r1_1") {
			st7_n.r_1_1.SetActive(false);
			st7_n.r_1_2.SetActive(true);
			st7_n.retu1 = 1;
		}else if(transform.name=="r1_2") {
			st7_n.r_1_2.SetActive(false);
			st7_n.r_1_3.SetActive(true);
			st7_n.retu1 = 2;
		}else if(transform.name=="r1_3") {
			st7_n.r_1_3.SetActive(false);
			st7_n.r_1_4.SetActive(true);
			st7_n.retu1 = 3;
		}else if(transform.name=="r1_4") {
			st7_n.r_1_4.SetActive(false);
			st7_n.r_1_1.SetActive(true);
			st7_n.retu1 = 0;
		//ここから2
		}else if(transform.name=="r2_1") {
			st7_n.r_2_1.SetActive(false);
			st7_n.r_2_2.SetActive(true);
			st7_n.retu2 = 1;
		}else if(transform.name=="r2_2") {
			st7_n.r_2_2.SetActive(false);
			st7_n.r_2_3.SetActive(true);
			st7_n.retu2 = 2;
		}else if(transform.name=="r2_3") {
			st7_n.r_2_3.SetActive(false);
			st7_n.r_2_4.SetActive(true);
			st7_n.retu2 = 3;
		}else if(transform.name=="r2_4") {
			st7_n.r_2_4.SetActive(false);
			st7_n.r_2_1.SetActive(true);
			st7_n.retu2 = 0;
		//ここから3

		}else if(transform.name=="r3_1") {
			st7_n.r_3_1.SetActive(false);
			st7_n.r_3_2.SetActive(true);
			st7_n.retu3 = 1;
		}else if(transform.name=="r3_2") {
			st7_n.r_3_2.SetActive(false);
			st7_n.r_3_3.SetActive(true);
			st7_n.retu3 = 2;
		}else if(transform.name=="r3_3") {
			st7_n.r_3_3.SetActive(false);
			st7_n.r_3_4.SetActive(true);
			st7_n.retu3 = 3;
		}else if(transform.name=="r3_4") {
			st7_n.r_3_4.SetActive(false);
			st7_n.r_3_1.SetActive(true);
			st7_n.retu3 = 0;
		//ここから4

		}else if(transform.name=="r4_1") {
			st7_n.r_4_1.SetActive(false);
			st7_n.r_4_2.SetActive(true);
			st7_n.retu4 = 1;
		}else if(transform.name=="r4_2") {
			st7_n.r_4_2.SetActive(false);
			st7_n.r_4_3.SetActive(true);
			st7_n.retu4 = 2;
		}else if(transform.name=="r4_3") {
			st7_n.r_4_3.SetActive(false);
			st7_n.r_4_4.SetActive(true);
			st7_n.retu4 = 3;
		}else if(transform.name=="r4_4") {
			st7_n.r_4_4.SetActive(false);
			st7_n.r_4_1.SetActive(true);
			st7_n.retu4 = 0;
		}
	}
		// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {}

}
