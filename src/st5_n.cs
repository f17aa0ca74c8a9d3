/*
 * Checks the coloring puzzle answer that st5_col writes into anser_p1..anser_p4 and anser_p4_pos,
 * then plays the success or failure sequence and closes the panel oya.
 */
using UnityEngine;


public class st5_n : MonoBehaviour {
	public GameObject tigau;
	public GameObject seikai;
	public int anser_p1;
	public int anser_p2;
	public int anser_p3;
	public int anser_p4;
	public int anser_p4_pos;
	bool ones;
	public GameObject oya;
	Animator anim ;
	chara_koudou chara_koudou;
	
	public GameObject ok_false;
	public GameObject ok_true;
	private GameObject sound_i;
	
	// Use this for initialization
	void Start () {
		anim = oya.GetComponent<Animator> ();
		chara_koudou = GameObject.Find("ba00").GetComponent<chara_koudou> ();
	}	
	// Update is called once per frame
	void Update () {}
	void tigau_f() {
		sound_i = Instantiate (ok_false) as GameObject;
		tigau.SetActive(true);
		chara_koudou.tarai_u_st6 ();
		Invoke ("toji_meirei", 0.5f);
	}
	void seikou_f() {
		sound_i = Instantiate (ok_true) as GameObject;
		seikai.SetActive (true);
		chara_koudou.k_hint = false;
		chara_koudou.item_ui = false;
		Invoke ("toji_meirei", 0.5f);
	}
	/// <summary>
	/// Pulses the toji bool for 0.2 seconds and hides oya 0.7 seconds later, so the panel
	/// disappears 1.2 seconds after the result.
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
	/// <summary>
	/// ones allows a single evaluation. The answer is codes 1, 2, 6, 4 with the fourth part on slot
	/// 3, and success also calls p_o_n on the takara clone.
	/// </summary>
	void OnClick() {
		if (ones == false) {
			ones = true;

			if (anser_p1 == 1 && anser_p2 == 2 && anser_p3 == 6 && anser_p4 == 4 && anser_p4_pos == 3) {
				seikou_f();
				takara takara = GameObject.Find("takara(Clone)").GetComponent<takara>();
				takara.p_o_n();
			} else {
				//ここにはずれの場合
				tigau_f();

			}
		}
	}
}
