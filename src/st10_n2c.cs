/*
 * Drives one of nine mutually exclusive picture buttons, identified by object name, that record
 * the chosen number on st10_n2. Clicking an unselected button clears every button through reset,
 * turns this one red and stores its number. Clicking the selected button again returns the choice
 * to 0.
 */
using UnityEngine;

public class st10_n2c : MonoBehaviour {

	public st10_n2 st10_n2 ;
	GameObject sound_i ;
 	public GameObject ok_true ;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick () {
		// The sound plays on every click, including clicks on objects whose name matches no
		// branch.
		sound_i = GameObject.Instantiate(ok_true) as GameObject;
		if(transform.name == "art_b1" ){
			if(st10_n2.g_bangou == 1){
				re_w() ;
			}
			else{
				naiyou(1) ;
			}
		}
		
		else if(transform.name == "art_b2"){
			if(st10_n2.g_bangou == 2){
				re_w() ;
			}
			else{
				naiyou(2) ;
			}
		}
		
		else if(transform.name == "art_b3"){
			if(st10_n2.g_bangou == 3){
				re_w() ;
			}
			else{
				naiyou(3) ;
			}
		}
		
		else if(transform.name == "art_b4"){
			if(st10_n2.g_bangou == 4){
				re_w() ;
			}
			else{
				naiyou(4) ;
			}
		}
		
		else if(transform.name == "art_b5"){
			if(st10_n2.g_bangou == 5){
				re_w() ;
			}
			else{
				naiyou(5) ;
			}
		}
		
		else if(transform.name == "art_b6"){
			if(st10_n2.g_bangou == 6){
				re_w() ;
			}
			else{
				naiyou(6) ;
			}
		}
		
		else if(transform.name == "art_b7"){
			if(st10_n2.g_bangou == 7){
				re_w() ;
			}
			else{
				naiyou(7) ;
			}
		}
		
		else if(transform.name == "art_b8"){
			if(st10_n2.g_bangou == 8){
				re_w() ;
			}
			else{
				naiyou(8) ;
			}
		}
		
		else if(transform.name == "art_b9"){
			if(st10_n2.g_bangou == 9){
				re_w() ;
			}
			else{
				naiyou(9) ;
			}
		}

	}
	void naiyou(int bangou){
		st10_n2.reset();
		GetComponent<UISprite>().color = Color.red; 
		st10_n2.g_bangou = bangou ;
	}
	/// <summary>
	/// Only this sprite needs whitening, because naiyou keeps at most one button red.
	/// </summary>
	void re_w(){
		st10_n2.g_bangou = 0 ;
		GetComponent<UISprite>().color = Color.white; 
	}
}
