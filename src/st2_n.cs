/*
 * Runs two digit-lock puzzles on one script: dial frames call the hyouji methods to step their
 * digits, and the OK object's click compares the digits with the answer. The st2_ok button checks
 * two digits against fixed values, and the st4_ok button checks three digits against the item
 * manager's anser. A match opens the treasure, marks success and clears character flags. A miss
 * calls the penalty, and both outcomes close the panel with a closing sound.
 */
using UnityEngine;

public class st2_n : MonoBehaviour {

	private int o_int ;
	private int r_int ;
	private int o1_int ;
	private int o2_int ;
	private int o3_int ;
	public UILabel o_label ;
	public UILabel r_label ;
	public UILabel o1_label ;
	public UILabel o2_label ;
	public UILabel o3_label ;
	public GameObject tigau ;
	public GameObject seikou ;
	public item_m item_m ;

	public GameObject oya ;
	private Animator anim ;
	bool ones ;//１回だけ
	chara_koudou chara_koudou ;

	public GameObject ok_false ;
 	public GameObject ok_true ;
 	public GameObject botton_oshi ;
	public GameObject close_w ;
	GameObject sound_i ;


	// Use this for initialization
	void Start () {
		anim = oya.GetComponent<Animator>();
		chara_koudou = GameObject.Find("ba00").GetComponent<chara_koudou>() ;
	}
	void tigau_f(){
		sound_i = GameObject.Instantiate(ok_false) as GameObject;
		tigau.SetActive(true);
		chara_koudou.tarai_u_st6(); 
		Invoke("toji_meirei",0.5f);
	}
	void seikou_f(){
		item_m.t_seikou = true ;
		sound_i = GameObject.Instantiate(ok_true) as GameObject;
		seikou.SetActive(true);
		chara_koudou.k_hint = false;
		chara_koudou.item_ui = false;
		Invoke ("toji_meirei",0.5f );
	}
	/// <summary>
	/// Plays the close sound, then follows the same 0.2 s and 0.7 s close schedule as the other
	/// panels.
	/// </summary>
	void toji_meirei(){
		sound_i = GameObject.Instantiate(close_w) as GameObject;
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
		// ones is set before the name is checked, so even a click on an unmatched name locks out
		// later answers.
		if(!ones){
			ones = true ;
			if(transform.name == "st2_ok"){
				bool a = ketuka();
				if(a){
					seikou_f() ;
				}
				else{
					tigau_f();
				}
			}
			
			else if(transform.name == "st4_ok"){
				bool a = ketuka_st4();
				if(a){
					seikou_f() ;
				}
				else{
					tigau_f();
				}				
			}
		}
	}
	/// <summary>
	/// Each press steps the digit upward and wraps: 9 becomes 10, exceeds 9 and resets to 0. The
	/// label then shows the new value.
	/// </summary>
	public void o_hyouji(){
		sound_i = GameObject.Instantiate(botton_oshi) as GameObject;
		o_int = o_int + 1 ;
		if(o_int > 9 ){
			o_int = 0;
		}
		o_label.text = o_int.ToString();
	}
	
	
	
	public void r_hyouji(){
		sound_i = GameObject.Instantiate(botton_oshi) as GameObject;
		r_int = r_int + 1 ;
		if(r_int > 9 ){
			r_int = 0;
		}
		r_label.text = r_int.ToString();
	}
	public void o1_hyouji(){
		sound_i = GameObject.Instantiate(botton_oshi) as GameObject;
		o1_int = o1_int + 1 ;
		if(o1_int > 9 ){
			o1_int = 0;
		}
		o1_label.text = o1_int.ToString();
	}
	public void o2_hyouji(){
		sound_i = GameObject.Instantiate(botton_oshi) as GameObject;
		o2_int = o2_int + 1 ;
		if(o2_int > 9 ){
			o2_int = 0;
		}
		o2_label.text = o2_int.ToString();
	}
	public void o3_hyouji(){
		sound_i = GameObject.Instantiate(botton_oshi) as GameObject;
		o3_int = o3_int + 1 ;
		if(o3_int > 9 ){
			o3_int = 0;
		}
		o3_label.text = o3_int.ToString();
	}

	void hyouji(UILabel labe ,int o_i){
		o_i ++ ;
		if(o_i > 9){
			o_i = 0;
		}
		labe.text = o_i.ToString() ;

	}
	/// <summary>
	/// The treasure call happens before this returns true, so it comes before seikou_f.
	/// </summary>
	public bool ketuka(){
		if(o_int == 8 && r_int ==9){
			takara_yobi() ;
			return true ;
		}
		else{
			return false ;
		}
	}
	public bool ketuka_st4(){
		// Each accepted anser is read as its three decimal digits in order. For example, 465 needs
		// dials 4, 6, 5, and 662 needs 6, 6, 2.
		if(item_m.anser == 465){
			if(o1_int == 4 && o2_int == 6 && o3_int == 5){
				takara_yobi();
				return true ;
			}
			else{
				return false ;
			}
		}
		else if(item_m.anser == 662){
			if(o1_int == 6 && o2_int == 6 && o3_int == 2){
				takara_yobi();
				return true ;
			}
			else{
				return false ;
			}
		}
		else if(item_m.anser == 366){
			if(o1_int == 3 && o2_int == 6 && o3_int == 6){
				takara_yobi();
				return true ;
			}
			else{
				return false ;
			}
		}
		else if(item_m.anser == 667){
			if(o1_int == 6 && o2_int == 6 && o3_int == 7){
				takara_yobi();
				return true ;
			}
			else{
				return false ;
			}
		}
		//以下はデバッグ用に残しておく
		else if(o_int == 5 && r_int ==9){
			return true ;
		}
		else{
			return false ;
		}
	}
	
	/// <summary>
	/// Needs takara(Clone) in the scene. The 1.2 value is passed straight to open_t.
	/// </summary>
	void takara_yobi(){
		GameObject g = GameObject.Find("takara(Clone)");
		takara takara = g.GetComponent<takara>();
		takara.open_t(1.2f);
	}

	
	// Update is called once per frame
	void Update () {
	
	}
}
