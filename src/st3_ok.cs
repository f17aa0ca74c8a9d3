/*
 * Checks the four row picks made on st3_n against the pen_tate object's a_reru answer, in order,
 * on the first click. A full match calls the treasure's p_o_a and shows the success object. Half a
 * second later it marks the quest solved and closes the panel, and one second after that it plays
 * the snow effect. Any mismatch shows the failure object for one second, calls the penalty and
 * closes the panel.
 */
using UnityEngine;

public class st3_ok : MonoBehaviour {
	public int retu1 ;
	public int retu2 ;
	public int retu3 ;
	public int retu4 ;
	private pen_tate pen_tate ;
	public GameObject tigau ;
	public GameObject seikai ;
	public GameObject oya ;
	private Animator anim ;
 	public GameObject ok_false ;
 	public GameObject ok_true ;
 	public GameObject close_w ;
	public GameObject snow_se ;
	GameObject sound_i ;
	public item_m item_m ;
	bool ones ;//１回だけ

	// Use this for initialization
	void Start () {
		// pen_tate(Clone) must exist at Start, and a_reru needs at least four entries for the
		// checks below.
		pen_tate = GameObject.Find("pen_tate(Clone)").GetComponent<pen_tate>() ;
		anim = oya.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick () {
		// One answer per panel: a second press while it closes is ignored.
		if(ones){
			return ;
		}
		ones = true ;
		// Rows are checked in order, and the first mismatch fails. For example, picks 1, 2, 3, 1
		// against the answer 1, 2, 1, 1 fail at row three.
		if(retu1 == pen_tate.a_reru[0]){
			if(retu2 == pen_tate.a_reru[1]){
				if(retu3 == pen_tate.a_reru[2]){
					if(retu4 == pen_tate.a_reru[3]){
						takara takara = GameObject.Find("takara(Clone)").GetComponent<takara>();
						takara.p_o_a();
						seikai.SetActive(true);
						Invoke("seikou",0.5f );
					}
					else{
						tigau_f();
					}
				}
				else{
					tigau_f();
				}
			}
			else{
				tigau_f();
			}
		}
		else{
			tigau_f();
		}
	}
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
	void seikou(){
		item_m.t_seikou = true ;
		sound_i = GameObject.Instantiate(ok_true) as GameObject;
		chara_koudou chara_koudou = GameObject.Find("ba00").GetComponent<chara_koudou>();
		chara_koudou.quest_seikou = true ;
		toji_meirei() ;
		Invoke ("snow_f",1 );
	}
	void snow_f(){
		sound_i = GameObject.Instantiate(snow_se) as GameObject;
		haichi haichi = GameObject.Find("haichi").GetComponent<haichi>();
		haichi.snow_f() ;
	}

	void tigau_f(){
		sound_i = GameObject.Instantiate(ok_false) as GameObject;
		tigau.SetActive(true);
		Invoke("tigau_fal",1) ;
		chara_koudou chara_koudou = GameObject.Find("ba00").GetComponent<chara_koudou>();
		chara_koudou.tarai_u_st6(); 
		Invoke ("toji_meirei",0.5f );
	}
	void tigau_fal(){
		tigau.SetActive(false);
	}
}
