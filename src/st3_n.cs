/*
 * Toggles one cell of a four-row, three-column choice grid and writes the pick into st3_ok. The
 * row digit selects retu1 to retu4, and the letter maps c to 1, r to 2 and l to 3.
 */
using UnityEngine;

public class st3_n : MonoBehaviour {
	public bool on ;
	public st3_ok st3_ok ;
	public GameObject botton_oshi ;
	GameObject sound_i ;


	// Use this for initialization
	void Start () {
	
	}
	void OnClick () {
		if(!on){
			on = true ;
			sound_i = GameObject.Instantiate(botton_oshi) as GameObject;
			GetComponent<UISprite>().color = Color.red; 
			if(transform.name == "p_c1"){
				st3_ok.retu1 = 1 ;
			}
			else if(transform.name == "p_r1"){
				st3_ok.retu1 = 2 ;
			}
			else if(transform.name == "p_l1"){
				st3_ok.retu1 = 3 ;
			}
			else if(transform.name == "p_c2"){
				st3_ok.retu2 = 1 ;
			}
			else if(transform.name == "p_r2"){
				st3_ok.retu2 = 2 ;
			}
			else if(transform.name == "p_l2"){
				st3_ok.retu2 = 3 ;
			}
			else if(transform.name == "p_c3"){
				st3_ok.retu3 = 1 ;
			}
			else if(transform.name == "p_r3"){
				st3_ok.retu3 = 2 ;
			}
			else if(transform.name == "p_l3"){
				st3_ok.retu3 = 3 ;
			}
			else if(transform.name == "p_c4"){
				st3_ok.retu4 = 1 ;
			}
			else if(transform.name == "p_r4"){
				st3_ok.retu4 = 2 ;
			}
			else if(transform.name == "p_l4"){
				st3_ok.retu4 = 3 ;
			}
		}
		else if(on){
			on = false ;
			sound_i = GameObject.Instantiate(botton_oshi) as GameObject;
			GetComponent<UISprite>().color = Color.white; 
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
