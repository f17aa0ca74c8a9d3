/*
 * Judges the four-row tile puzzle. st7_c writes the row states retu1..retu4 and swaps the r_
 * objects, and this component compares them on click. A match calls g_bakuhatu on the pen_daial
 * clone found in Start, and both outcomes close the oya panel through toji_meirei.
 */
using UnityEngine;



public class st7_n : MonoBehaviour {
	public int retu1;
	public int retu2;
	public int retu3;
	public int retu4;
	
	public GameObject r_1_1;
	public GameObject r_1_2;
	public GameObject r_1_3;
	public GameObject r_1_4;
	public GameObject r_2_1;
	public GameObject r_2_2;
	public GameObject r_2_3;
	public GameObject r_2_4;
	public GameObject r_3_1;
	public GameObject r_3_2;
	public GameObject r_3_3;
	public GameObject r_3_4;
	public GameObject r_4_1;
	public GameObject r_4_2;
	public GameObject r_4_3;
	public GameObject r_4_4;
	public GameObject tigau;
	public GameObject ok;
	pen_daial pen_daial;
	
	
	public GameObject oya;
	Animator anim ;
	chara_koudou chara_koudou;
	public item_m item_m;
	
	
	public GameObject ok_false;
	public GameObject ok_true;
	private GameObject sound_i;
	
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
	}
	void seikou_f() {
		sound_i = Instantiate (ok_true) as GameObject;
		ok.SetActive (true);
		chara_koudou.k_hint = false;
		chara_koudou.item_ui = false;
		item_m.cam_rock=false;
		Invoke ("toji_meirei", 0.5f);
	}
	/// <summary>
	/// toji stays true for 0.2 seconds, and oya is hidden 0.7 seconds after this, which is 1.2
	/// seconds after the result.
	/// </summary>
	void toji_meirei() {
		print ("nanashi");
		anim.SetBool ("toji", true);
		Invoke ("toji2", 0.2f);
		Invoke ("keshi", 0.7f);
	}
	void keshi() {
		oya.SetActive (false);
	}
	void toji2() {
		anim.SetBool ("toji", false);
	}
	// Update is called once per frame
	void Update () {
	}
	void OnClick() {


		
		// The answer is the rows showing r_1_2, r_2_3, r_3_4 and r_4_1. No one-shot flag is kept,
		// so each click is judged again.
		if (retu1 == 1 && retu2 == 2 && retu3 == 3 && retu4 == 0) {
			seikou_f();
			pen_daial.g_bakuhatu();
		}else{
			tigau_f();
		}
	}
}
