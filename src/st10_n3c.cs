/*
 * Handles one of three toggle buttons, chosen by object name, that select an item on st10_n3.
 * Selecting a button sets its flag, clears the other two flags, turns it red, sets sentaku to 1, 2
 * or 3 and whitens the other buttons. Clicking the selected button again clears all flags, sets
 * sentaku to 0 and whitens itself.
 */
using UnityEngine;
public class st10_n3c : MonoBehaviour {
	public st10_n3 st10_n3 ;
	bool ones ;
	public GameObject ok_true ;
	GameObject sound_i ;

	void OnClick () {
		sound_i = GameObject.Instantiate(ok_true) as GameObject;
		if(transform.name == "o_rope" ){
			if(st10_n3.rope == 0){
				st10_n3.rope = 1 ;
				st10_n3.kama = 0 ;
				st10_n3.tebu = 0 ;
				GetComponent<UISprite>().color = Color.red; 
				st10_n3.sentaku = 1 ;
				st10_n3.ropeigai();//他のボタンの色をモドス
			}
			else if(st10_n3.rope == 1){
				st10_n3.rope = 0 ;
				st10_n3.kama = 0 ;
				st10_n3.tebu = 0 ;
				st10_n3.sentaku = 0 ;
				modosu();
			}
		}
		else if(transform.name == "o_tebukuro" ){
			if(st10_n3.tebu == 0){
				st10_n3.tebu =1 ;
				st10_n3.rope = 0 ;
				st10_n3.kama = 0 ;
				GetComponent<UISprite>().color = Color.red; 
				st10_n3.sentaku = 2 ;
				st10_n3.tebuigai();
			}
			else if(st10_n3.tebu == 1){
				st10_n3.rope = 0 ;
				st10_n3.kama = 0 ;
				st10_n3.tebu = 0 ;
				st10_n3.sentaku = 0 ;
				modosu();
			}
		}
		else if(transform.name == "o_kama" ){
			if(st10_n3.kama == 0){
				st10_n3.kama =1 ;
				st10_n3.rope = 0 ;
				st10_n3.tebu = 0 ;
				GetComponent<UISprite>().color = Color.red; 
				st10_n3.sentaku = 3 ;
				st10_n3.kamaigai();
			}
			else if(st10_n3.kama == 1){
				st10_n3.rope = 0 ;
				st10_n3.kama = 0 ;
				st10_n3.tebu = 0 ;
				st10_n3.sentaku = 0 ;
				modosu();
			}
		}
	}
	void modosu(){
		GetComponent<UISprite>().color = Color.white; 		
	}
}
