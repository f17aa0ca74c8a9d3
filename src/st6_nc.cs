/*
 * Makes one of nine buttons, named art_b1 to art_b9, toggle its matching bt flag on st6_n. The
 * button tints its UISprite red when on and white when off. Each button instance keeps its own
 * bot_one, so pressing a button twice undoes it without touching the others.
 */
using UnityEngine;
public class st6_nc : MonoBehaviour {
	
	public st6_n st6_n;
	bool bot_one;
	
	
	public GameObject page_se;
	GameObject soune_i;
	
	void OnClick() {
		// The click sound plays on every click, before the name check, even for an object whose
		// name matches none of the branches.
		soune_i = Instantiate (page_se) as GameObject;
		
		// bot_one picks the branch group: false sets the flag and tints red, and true clears it
		// and restores white. For example, the first click on art_b4 sets bt4 true and the second
		// sets it false.
		if(name=="art_b1" && bot_one==false) {
			st6_n.bt1=true;
			bot_one=true;
			col (gameObject);
		}else if(name=="art_b2" && bot_one==false) {
			st6_n.bt2=true;
			bot_one=true;
			col (gameObject);
		}else if(name=="art_b3" && bot_one==false) {
			st6_n.bt3=true;
			bot_one=true;
			col (gameObject);
		}else if(name=="art_b4" && bot_one==false) {
			st6_n.bt4=true;
			bot_one=true;
			col (gameObject);
		}else if(name=="art_b5" && bot_one==false) {
			st6_n.bt5=true;
			bot_one=true;
			col (gameObject);
		}else if(name=="art_b6" && bot_one==false) {
			st6_n.bt6=true;
			bot_one=true;
			col (gameObject);
		}else if(name=="art_b7" && bot_one==false) {
			st6_n.bt7=true;
			bot_one=true;
			col (gameObject);
		}else if(name=="art_b8" && bot_one==false) {
			st6_n.bt8=true;
			bot_one=true;
			col (gameObject);
		}else if(name=="art_b9" && bot_one==false) {
			st6_n.bt9=true;
			bot_one=true;
			col (gameObject);
		//撤回
		}else if(name=="art_b1" && bot_one==true) {
			st6_n.bt1=false;
			bot_one=false;
			col_d (gameObject);
		}else if(name=="art_b2" && bot_one==true) {
			st6_n.bt2=false;
			bot_one=false;
			col_d (gameObject);
		}else if(name=="art_b3" && bot_one==true) {
			st6_n.bt3=false;
			bot_one=false;
			col_d (gameObject);
		}else if(name=="art_b4" && bot_one==true) {
			st6_n.bt4=false;
			bot_one=false;
			col_d (gameObject);
		}else if(name=="art_b5" && bot_one==true) {
			st6_n.bt5=false;
			bot_one=false;
			col_d (gameObject);
		}else if(name=="art_b6" && bot_one==true) {
			st6_n.bt6=false;
			bot_one=false;
			col_d (gameObject);
		}else if(name=="art_b7" && bot_one==true) {
			st6_n.bt7=false;
			bot_one=false;
			col_d (gameObject);
		}else if(name=="art_b8" && bot_one==true) {
			st6_n.bt8=false;
			bot_one=false;
			col_d (gameObject);
		}else if(name=="art_b9" && bot_one==true) {
			st6_n.bt9=false;
			bot_one=false;
			col_d (gameObject);
		}


	}
	void col(GameObject sp){
		UISprite aida = sp.GetComponent<UISprite> ();
		aida.color = Color.red;

	}
	void col_d(GameObject sp){
		UISprite aida = sp.GetComponent<UISprite> ();
		// Opaque white, which is the color col_d restores.
		aida.color = new Color (1, 1, 1, 1);
		
	}
	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {}
}
