/*
 * Judges a nine-button panel whose bt1..bt9 flags are set by st6_nc, comparing them with the
 * pattern for st_maneger.st_lv 6, 8 or 10. A match runs that level's reward and seikou_f, and a
 * mismatch runs tigau_f. Both paths end in toji_meirei, which closes the oya panel; keshi also
 * clears config.conf_lock.
 */
using UnityEngine;

public class st6_n : MonoBehaviour {
	public bool bt1;
	public bool bt2;
	public bool bt3;
	public bool bt4;
	public bool bt5;
	public bool bt6;
	public bool bt7;
	public bool bt8;
	public bool bt9;
	public GameObject tigau;
	public GameObject ok;
	bool ones;
	st_maneger st_maneger;
	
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
		st_maneger = GameObject.Find("st_maneger").GetComponent<st_maneger> ();
		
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
		ok.SetActive (true);
		chara_koudou.k_hint = false;
		chara_koudou.item_ui = false;
		item_m.cam_rock=false;
		Invoke ("toji_meirei", 0.5f);
	}
	void toji_meirei() {
		print ("nanashi");
		anim.SetBool ("toji", true);
		Invoke ("toji2", 0.2f);
		Invoke ("keshi", 0.7f);
	}
	void keshi() {
		config.conf_lock=false;
		oya.SetActive (false);
	}
	void toji2() {
		anim.SetBool ("toji", false);
	}
	/// <summary>
	/// ones is set before the level check, so one click decides the panel. A level other than 6, 8
	/// or 10 also sets it but shows no result.
	/// </summary>
	void OnClick() {
		if (ones == false) {
			ones = true;

			if(st_maneger.st_lv==6){

				// Level 6 expects only buttons 1, 4 and 8 to be on. Success plays danbol_op on the
				// danbol_l clone, disables its collider and enables the collider of the masagi
				// clone.
				if(bt1==true && bt2==false && bt3==false && bt4==true && bt5==false && bt6==false && bt7==false 
				   && bt8==true && bt9==false){
					GameObject danbol_l = GameObject.Find("danbol_l(Clone)");
					Animator anim = danbol_l.GetComponent<Animator> ();
					Collider danbol_l_col = danbol_l.GetComponent<Collider> ();
					danbol_l_col.enabled = false;
					anim.Play("danbol_op");
					GameObject masagi = GameObject.Find("masagi(Clone)");
					masagi.GetComponent<Collider> ().enabled = true;
					seikou_f();
				}else{
					tigau_f();
				}
			}else if(st_maneger.st_lv==8){

				// Level 8 expects only buttons 2, 3, 4 and 9 to be on.
				if(bt1==false && bt2==true && bt3==true && bt4==true && bt5==false && bt6==false && bt7==false 
				   && bt8==false && bt9==true){
					seikou_f();
					takara takara = GameObject.Find("takara(Clone)").GetComponent<takara>();
					takara.p_o_n();
				}else{
					tigau_f();
				}
			}else if(st_maneger.st_lv==10){

				// Level 10 expects only buttons 1, 3 and 4 to be on. It then opens danbol_l, sets
				// dokan10_danbol and calls st10_item_w0 after seikou_f.
				if(bt1==true && bt2==false && bt3==true && bt4==true && bt5==false && bt6==false && bt7==false 
				   && bt8==false && bt9==false){
					GameObject danbol_l = GameObject.Find("danbol_l(Clone)");
					Animator anim = danbol_l.GetComponent<Animator> ();
					Collider danbol_l_col = danbol_l.GetComponent<Collider> ();
					danbol_l_col.enabled = false;
					anim.Play("danbol_op");
					chara_koudou.dokan10_danbol=true;
					seikou_f();
					
					item_m.st10_item_w0();
				}else{
					tigau_f();
				}
			}
		}
	}
}
