/*
 * Closes a popup UI whose Animator sits on oya. While the popup is open it keeps the camera and
 * config locked. Clicks are routed by this object's name to the correct close path. The usual path
 * plays the close sound and animation, and rock_k hides oya half a second later. During the
 * tutorial it also advances item_m's tutorial steps.
 */
using UnityEngine;

public class get_ui : MonoBehaviour {
	public GameObject oya;
	Animator anim;
	bool ones;
	public item_m item_m;
	chara_koudou chara_koudou;
	st_maneger st_maneger;
	bool ones_ok;
	public st7_daial_top st7_daial_top;
	public ono_ui ono_ui;
	CameraMove CameraMove;
	public GameObject close_se;
	GameObject sound_i;
	public config config;
	public hint hint;

	// Use this for initialization
	void Start () {
		// The locks set here stay on until rock_p, or rock_k for conf_lock, releases them.
		anim = oya.GetComponent<Animator>();
		item_m.cam_rock = true;
		chara_koudou = GameObject.Find ("ba00").GetComponent<chara_koudou>();
		st_maneger = GameObject.Find("st_maneger").GetComponent<st_maneger>();
		config.conf_lock = true;
	}
	/// <summary>
	/// st9_batu takes its own path that skips the ones guard and the sound, and hides oya at once.
	/// tuto4 saves tuto_first before closing.
	/// </summary>
	void OnClick(){
		if (transform.name == "st9_batu") {
			chara_koudou.jiji_b = false;
			CameraMove = GameObject.Find ("Main Camera").GetComponent<CameraMove>();
			CameraMove.tap_on = 2;
			chara_koudou.baketu_in = true;
			toji_meirei2();
		}else if(transform.name == "st10_n_batu"){
			st10_n st10_n = GameObject.Find("st10_ok").GetComponent<st10_n>();
			st10_n.jyunban = 0;
			toji_meirei();
		}else if(transform.name == "con_batu"){
			hint_toji ();
		}else if(transform.name == "tuto4"){
			st_maneger.tuto_first = 1;
			PlayerPrefs.SetInt("tuto_first",1);
			toji_meirei();
		}else{
			toji_meirei();
		}
	}
	public void hint_toji(){
		hint.ones = false;
		config.on_cw = false;
		toji_meirei ();
	}
	public void hint_toji2(){
		hint.ones = false;
		sound_i = (GameObject)Instantiate (close_se);
		anim.Play("ui_close");
		Invoke ("rock_k",0.5f);
	}
	public void st8_n_f(){
		Invoke ("toji_meirei",0.7f);
		Invoke ("st8_n_ones",0.7f);
	}
	void st8_n_ones(){
		ono_ui.ones = false;
	}
	public void st5_n_t(){
		toji_meirei ();
	}
	void tarai(){
		chara_koudou.tarai_u ();
	}
	/// <summary>
	/// ones blocks repeat closes until rock_k resets it 0.5 s later. In tutorial steps 3 and 4 the
	/// camera lock is not released here. Step 5 saves tuto as 6 and unlocks. When doril_f is 1 it
	/// is only reset, and the locks remain.
	/// </summary>
	void toji_meirei(){
		if (ones == false) {
			ones = true;
			sound_i = (GameObject)Instantiate (close_se);
			anim.Play ("ui_close");
			Invoke ("rock_k", 0.5f);
			if (st_maneger.tuto == 3) {
				item_m.tu3_f();
				item_m.button_rock = false;
			}else if(st_maneger.tuto == 4){
				item_m.tu3y_f();
				item_m.tu4_f();
			}else if(st_maneger.tuto == 5){
				st_maneger.tuto = 6;
				PlayerPrefs.SetInt("tuto",6);
				print ("tuto_end");
				item_m.tu4y_f();
				rock_p();
			}else if(item_m.doril_f == 1){
				item_m.doril_f = 0;
			}else{
				rock_p ();
			}
		}
		
	}
	/// <summary>
	/// oya is deactivated in the same frame, so the close animation has no time to play.
	/// </summary>
	void toji_meirei2(){
		anim.Play ("ui_close");
		rock_p ();
		oya.SetActive (false);
	}
	public void toji_idou(){
		if (ones == false) {
			ones = true;
			anim.SetBool ("toji", true);
			Invoke ("toji2", 0.2f);
		}
	}
	void toji2(){
		anim.SetBool ("toji", false);
	}
	void rock_p(){
		item_m.cam_rock = false;
		item_m.button_rock = false;
	}
	/// <summary>
	/// Besides hiding oya, this clears the flags on chara_koudou and config, so the next popup can
	/// open.
	/// </summary>
	void rock_k(){
		ones = false;
		config.conf_lock = false;
		chara_koudou.k_hint = false;
		chara_koudou.item_ui = false;
		oya.SetActive(false);
	}
}
