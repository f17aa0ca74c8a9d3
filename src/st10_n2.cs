/*
 * Runs a puzzle whose answer depends on a background colour rolled once at Start and on a hint
 * value held by the item manager. The nine picture buttons write the chosen number into g_bangou
 * and use reset to clear the others. Clicking this object's answer button checks the colour and
 * hint against that number. A match opens the cardboard box and hands out an item, a miss calls
 * the character's penalty, and both then close the panel.
 */
using UnityEngine;

public class st10_n2 : MonoBehaviour {
	public GameObject b1 ;
	public GameObject b2 ;
	public GameObject b3 ;
	public GameObject b4 ;
	public GameObject b5 ;
	public GameObject b6 ;
	public GameObject b7 ;
	public GameObject b8 ;
	public GameObject b9 ;
	public GameObject buck_col ;
	public item_m item_m ;

	private Animator anim ;
	public GameObject oya ;
	public GameObject tigau ;
	public GameObject ok ;
	chara_koudou chara_koudou ;
	int ran_col ;
	int col_b ;
	public int g_bangou ;
	GameObject sound_i ;
 	public GameObject ok_false ;
 	public GameObject ok_true ;


	// Use this for initialization
	void Start () {
		b_col();
		anim = oya.GetComponent<Animator>();
		chara_koudou = GameObject.Find("ba00").GetComponent<chara_koudou>() ;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void tigau_f(){
		sound_i = GameObject.Instantiate(ok_false) as GameObject;
		tigau.SetActive(true);
		chara_koudou.tarai_u_st6();
		Invoke ("toji_meirei",0.5f );
	}
	void seikou_f(){
		sound_i = GameObject.Instantiate(ok_true) as GameObject;
		ok.SetActive(true);
		chara_koudou.k_hint = false;
		chara_koudou.item_ui = false;
		item_m.cam_rock = false ;
		GameObject g = GameObject.Find("danbol_l(Clone)");
		// This local Animator belongs to the box and hides the panel's field, so toji_meirei still
		// drives the panel's animator.
		Animator anim = g.GetComponent<Animator>() ;
		g.GetComponent<Collider>().enabled = false ;
		anim.Play("danbol_op") ;
		chara_koudou.dokan10_danbol = true ;//ダンボール缶
		item_m.st10_item_w0() ;
		Invoke ("toji_meirei",0.5f );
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
	/// <summary>
	/// Accepted number for each colour with hint 1, 2 or 3: red 1, 4, 3; blue 4, 3, 1; green 3, 1,
	/// 4. For example, blue with hint 2 passes only when g_bangou is 3. Any other hint value, or no
	/// selection (0), fails.
	/// </summary>
	void OnClick () {
		if(col_b == 1){
			if(item_m.st10_aizu == 1 && g_bangou == 1){
				seikou_f() ;
			}
			else if(item_m.st10_aizu == 2 && g_bangou == 4){
				seikou_f() ;
			}
			else if(item_m.st10_aizu == 3 && g_bangou == 3){
				seikou_f() ;
			}
			
			else{
				tigau_f() ;
			}
		}
		else if(col_b == 2){
			if(item_m.st10_aizu == 1 && g_bangou == 4){
				seikou_f() ;
			}
			else if(item_m.st10_aizu == 2 && g_bangou == 3){
				seikou_f() ;
			}
			else if(item_m.st10_aizu == 3 && g_bangou == 1){
				seikou_f() ;
			}
			else{
				tigau_f() ;
			}
		}
		else if(col_b == 3){
			if(item_m.st10_aizu == 1 && g_bangou == 3){
				seikou_f() ;
			}
			else if(item_m.st10_aizu == 2 && g_bangou == 1){
				seikou_f() ;
			}
			else if(item_m.st10_aizu == 3 && g_bangou == 4){
				seikou_f() ;
			}
			
			else{
				tigau_f() ;
			}
		}
	}
	void b_col(){
		// The upper bound is excluded, so 0–99 gives red, 100–199 blue and 200–299 green, one
		// third each.
		ran_col = Random.Range(0,300) ;
		if(ran_col >=0 && ran_col <100){
			buck_col.GetComponent<UISprite>().color = Color.red; 
			col_b = 1 ;
		}
		else if(ran_col >=100 && ran_col <200){
			buck_col.GetComponent<UISprite>().color = Color.blue; 
			col_b = 2 ;
		}
		else if(ran_col >=200 && ran_col <=300){
			buck_col.GetComponent<UISprite>().color = Color.green; 
			col_b = 3 ;
		}
	}
	/// <summary>
	/// Leaves all nine buttons white and no number chosen.
	/// </summary>
	public void reset(){
		g_bangou = 0 ;
		b1.GetComponent<UISprite>().color = Color.white; 
		b2.GetComponent<UISprite>().color = Color.white; 
		b3.GetComponent<UISprite>().color = Color.white; 
		b4.GetComponent<UISprite>().color = Color.white; 
		b5.GetComponent<UISprite>().color = Color.white; 
		b6.GetComponent<UISprite>().color = Color.white; 
		b7.GetComponent<UISprite>().color = Color.white; 
		b8.GetComponent<UISprite>().color = Color.white; 
		b9.GetComponent<UISprite>().color = Color.white; 

	}

}
