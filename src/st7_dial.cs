/*
 * Turns one of three six-position dials on each click. It reports the position to st7_daial_top in
 * the slot chosen by the object's name, d1, d2 or d3.
 */
using UnityEngine;


public class st7_dial : MonoBehaviour {

	Animator anim;
	public int anim_jyoutai;
	public st7_daial_top st7_daial_top;
	
	public GameObject page_se;
	GameObject sound_i;

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
		daial_naiyou (1);
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnClick() {

		sound_i = Instantiate (page_se) as GameObject;

		// anim_jyoutai runs 0 to 5 and the reported value is one more. From state 5 a click wraps
		// to d1 and value 1, the same value Start reports.
		if (anim_jyoutai == 0) {
			anim_jyoutai =1;
			anim.Play("d2");
			daial_naiyou (2);
		} else if (anim_jyoutai == 1) {
			anim_jyoutai =2;
			anim.Play("d3");
			daial_naiyou (3);
		} else if (anim_jyoutai == 2) {
			anim_jyoutai =3;
			anim.Play("d4");
			daial_naiyou (4);
		} else if (anim_jyoutai == 3) {
			anim_jyoutai =4;
			anim.Play("d5");
			daial_naiyou (5);
		} else if (anim_jyoutai == 4) {
			anim_jyoutai =5;
			anim.Play("d6");
			daial_naiyou (6);
		} else if (anim_jyoutai == 5) {
			anim_jyoutai =0;
			anim.Play("d1");
			daial_naiyou (1);
		}
	}
	void daial_naiyou(int kazu){
		if (transform.name == "d1") {
			st7_daial_top.daial1=kazu;	
		} else if (transform.name == "d2") {
			st7_daial_top.daial2=kazu;	
		} else if (transform.name == "d3") {
			st7_daial_top.daial3=kazu;	
		}
	}
}
