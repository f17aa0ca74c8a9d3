/*
 * Judges the four-press order puzzle when its answer button is clicked. It reads the step count
 * and score that the button scripts raise on this instance, and only a score of exactly four
 * counts as solved. Success unlocks the camera and opens the treasure, and failure calls the
 * character's penalty. Both outcomes play a sound, show a result object and then close the panel.
 */
using UnityEngine;
public class st10_n : MonoBehaviour {
	public int jyunban ;		///届いた順番
	public int jyunban_ones;	///届いた順番1の位
	public int seikai ;			//正解なら４
	public GameObject tigau ;
	public GameObject ok ;
	chara_koudou chara_koudou ;
	private Animator anim ;
	public GameObject oya ;

	public item_m item_m ;
	private GameObject o_takara ;
	public GameObject ok_false ;
 	public GameObject ok_true ;
	GameObject sound_i ;

	// Use this for initialization
	void Start () {
		chara_koudou = GameObject.Find("ba00").GetComponent<chara_koudou>() ;
		o_takara = GameObject.Find("takara(Clone)");
		o_takara.GetComponent<Collider>().enabled = true ;
		anim = oya.GetComponent<Animator>();
	}
	void tigau_f(){	//まちがい
		sound_i = GameObject.Instantiate(ok_false) as GameObject;
		tigau.SetActive(true);
		chara_koudou.tarai_u_st6();
		Invoke ("toji_meirei",0.5f );
	}
	void seikou_f(){	//正解
		sound_i = GameObject.Instantiate(ok_true) as GameObject;
		ok.SetActive(true);
		chara_koudou.k_hint = false;
		chara_koudou.item_ui = false;
		
		item_m.cam_rock = false ;
		o_takara.GetComponent<BoxCollider>().enabled = false ;
		takara takara = o_takara.GetComponent<takara>();
		takara.open_t2(1) ;//成功時の演出の時間
		Invoke ("toji_meirei",0.5f );
	}
	/// <summary>
	/// Close sequence: the flag goes on now, off 0.2 s later, and the panel is hidden 0.7 s after
	/// this call.
	/// </summary>
	void toji_meirei(){
		anim.SetBool("toji", true);
		Invoke("toji2",0.2f) ;
		Invoke("keshi",0.7f) ;
	}
	void keshi(){
		oya.SetActive(false);
	}
	void toji2(){
		anim.SetBool("toji",false) ;
	}
	void OnClick () {
		if(seikai == 4){
			seikou_f();
		}
		else{
			tigau_f();
		}
	}
}
