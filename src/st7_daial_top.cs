/*
 * Checks three dials against the code pen_daial.retu_ran, read from the pen_daial clone found in
 * Start. st7_dial writes each dial's value, 1 to 6, into daial1..daial3. Success opens the
 * danbol_l_2 box and closes the panel. Failure resets the dial counters, shows tigau for one
 * second and closes the panel.
 */
using UnityEngine;

public class st7_daial_top : MonoBehaviour {
	
	public int daial1 ;
	public int daial2 ;
	public int daial3 ;
	public GameObject tigau ;
	public GameObject ok ;
	pen_daial pen_daial;
	public st7_dial st7_dial1;
	public st7_dial st7_dial2;
	public st7_dial st7_dial3;
	
	
	public GameObject oya;
	Animator anim ;
	chara_koudou chara_koudou;
	public item_m item_m;
	
	public GameObject ok_false;
	public GameObject ok_true;
	private GameObject sound_i;
	public config config;
	// Use this for initialization
	void Start () {
		pen_daial = GameObject.Find("pen_daial(Clone)").GetComponent<pen_daial> ();
		anim = oya.GetComponent<Animator> ();
		chara_koudou = GameObject.Find("ba00").GetComponent<chara_koudou> ();
		
	}
	
	void tigau_f() {
		sound_i = Instantiate (ok_false) as GameObject;
		tigau.SetActive(true);
		chara_koudou.tarai_u_st6 ();
		Invoke ("toji_meirei", 0.5f);
		item_m.cam_rock=true;
	}
	void seikou_f() {
		sound_i = Instantiate (ok_true) as GameObject;
		ok.SetActive (true);
		chara_koudou.k_hint = false;
		chara_koudou.item_ui = false;
		item_m.cam_rock=false;
		Invoke ("toji_meirei", 0.5f);
	}
	void toji_meirei() {
		anim.SetBool ("toji", true);
		Invoke ("toji2", 0.2f);
		Invoke ("keshi", 0.7f);
	}
	void keshi() {
		config.conf_lock = false;
		oya.SetActive (false);
	}
	void toji2() {
		anim.SetBool ("toji", false);
	}
	// Update is called once per frame
	void Update () {
	}
	void OnClick() {


		// Each accepted code is the three dial values read as digits, so retu_ran 342 needs dials
		// 3, 4, 2. Any other retu_ran matches none of these. There is no one-shot flag, so every
		// click is judged.
		if (pen_daial.retu_ran == 234 && daial1 == 2 && daial2 == 3 && daial3 == 4) {
			seikou_f();
			seikou();
		}else if (pen_daial.retu_ran == 342 && daial1 == 3 && daial2 == 4 && daial3 == 2) {
			seikou_f();
			seikou();
		}else if (pen_daial.retu_ran == 423 && daial1 == 4 && daial2 == 2 && daial3 == 3) {
			seikou_f();
			seikou();
		}else{
			syokika();
			tigau_f();
			Invoke("tigau_kesu",1.0f);
		}

	}
	void tigau_kesu(){
		tigau.SetActive(false);
	}
	void seikou() {
		GameObject danbol_l = GameObject.Find("danbol_l_2(Clone)");
		Animator anim = danbol_l.GetComponent<Animator> ();
		Collider danbol_l_col = danbol_l.GetComponent<Collider> ();
		danbol_l_col.enabled = false;
		anim.Play("danbol_op");
	}
	/// <summary>
	/// Zeroes only the dials' click counters, so the next click on each dial plays d2 and reports
	/// 2, while daial1..daial3 keep their values.
	/// </summary>
	public void syokika() {
		st7_dial1.anim_jyoutai = 0 ;
		st7_dial2.anim_jyoutai = 0 ;
		st7_dial3.anim_jyoutai = 0 ;
	}
}
