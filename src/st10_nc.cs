/*
 * Handles one of four signal buttons, identified by object name, in the order puzzle that st10_n
 * judges. Each press counts as the next step on st10_n and flashes the button red for 0.3 s. When
 * the button matches the position that the item manager's st10_tebata pattern expects at that
 * step, the score goes up by one.
 */
using UnityEngine;

public class st10_nc : MonoBehaviour {
	public st10_n st10_n ;
	public item_m item_m ;
	public GameObject botton_oshi ;
	GameObject sound_i ;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick () {
		sound_i = GameObject.Instantiate(botton_oshi) as GameObject;
		// jyunban counts every press, correct or not, and nothing here lowers it. A wrong press
		// therefore shifts every later step, and the score can no longer reach four.
		st10_n.jyunban = st10_n.jyunban + 1;
		// Expected order by pattern: 1 is l_up, r_dw, r_up, l_dw; 2 is r_dw, l_up, r_up, l_dw; 3
		// is r_up, l_dw, l_up, r_dw. Each step number belongs to one button, so the score reaches
		// four only when presses one to four follow that order exactly. Any other pattern value
		// only counts the step.
		if(item_m.st10_tebata == 1){	//正解1
			if(transform.name == "r_up"){
				GetComponent<UISprite>().color = Color.red; 
				Invoke("kaijyo",0.3f) ;
				if(st10_n.jyunban == 3){
					st10_n.seikai = st10_n.seikai + 1 ;
				}
			}
			else if(transform.name == "r_dw"){
				GetComponent<UISprite>().color = Color.red; 
				Invoke("kaijyo",0.3f) ;
				if(st10_n.jyunban == 2){
					st10_n.seikai = st10_n.seikai + 1 ;
				}
			}
			else if(transform.name == "l_up"){
				GetComponent<UISprite>().color = Color.red; 
				Invoke("kaijyo",0.3f) ;
				if(st10_n.jyunban == 1){
					st10_n.seikai = st10_n.seikai + 1 ;
				}
			}
			else if(transform.name == "l_dw"){
				GetComponent<UISprite>().color = Color.red; 
				Invoke("kaijyo",0.3f) ;
				if(st10_n.jyunban == 4){
					st10_n.seikai = st10_n.seikai + 1 ;
				}
			}
		}
		else if(item_m.st10_tebata == 2){	//正解2
			if(transform.name == "r_up"){
				GetComponent<UISprite>().color = Color.red; 
				Invoke("kaijyo",0.3f) ;
				if(st10_n.jyunban == 3){
					st10_n.seikai = st10_n.seikai + 1 ;
				}
			}
			else if(transform.name == "r_dw"){
				GetComponent<UISprite>().color = Color.red; 
				Invoke("kaijyo",0.3f) ;
				if(st10_n.jyunban == 1){
					st10_n.seikai = st10_n.seikai + 1 ;
				}
			}
			else if(transform.name == "l_up"){
				GetComponent<UISprite>().color = Color.red; 
				Invoke("kaijyo",0.3f) ;
				if(st10_n.jyunban == 2){
					st10_n.seikai = st10_n.seikai + 1 ;
				}
			}
			else if(transform.name == "l_dw"){
				GetComponent<UISprite>().color = Color.red; 
				Invoke("kaijyo",0.3f) ;
				if(st10_n.jyunban == 4){
					st10_n.seikai = st10_n.seikai + 1 ;
				}
			}
		}
		else if(item_m.st10_tebata == 3){	//正解3
			if(transform.name == "r_up"){
				GetComponent<UISprite>().color = Color.red; 
				Invoke("kaijyo",0.3f) ;
				if(st10_n.jyunban == 1){
					st10_n.seikai = st10_n.seikai + 1 ;
				}
			}
			else if(transform.name == "r_dw"){
				GetComponent<UISprite>().color = Color.red; 
				Invoke("kaijyo",0.3f) ;
				if(st10_n.jyunban == 4){
					st10_n.seikai = st10_n.seikai + 1 ;
				}
			}
			else if(transform.name == "l_up"){
				GetComponent<UISprite>().color = Color.red; 
				Invoke("kaijyo",0.3f) ;
				if(st10_n.jyunban == 3){
					st10_n.seikai = st10_n.seikai + 1 ;
				}
			}
			else if(transform.name == "l_dw"){
				GetComponent<UISprite>().color = Color.red; 
				Invoke("kaijyo",0.3f) ;
				if(st10_n.jyunban == 2){
					st10_n.seikai = st10_n.seikai + 1 ;
				}
			}
		}
	}
	void kaijyo(){
		GetComponent<UISprite>().color = Color.white; 
	}
}
