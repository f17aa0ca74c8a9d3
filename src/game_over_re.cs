/*
 * After a one-second delay, spends one game_over count and shows gm, or shows gm2 when the count
 * is zero.
 */
using UnityEngine;

public class game_over_re : MonoBehaviour {
	public item_m item_m;
	st_maneger st_maneger;
	public GameObject gm;
	public GameObject gm2;
	public game_over game_over;

	// Use this for initialization
	void Start () {
		st_maneger = GameObject.Find("st_maneger").GetComponent<st_maneger>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void h_on(){
		Invoke ("h_on2",1.0f);
	}
	void h_on2(){
		// Each decrement is saved to PlayerPrefs, and the label is refreshed through
		// game_over.govl. A negative count shows neither object.
		if (st_maneger.game_over > 0) {
			st_maneger.game_over = st_maneger.game_over - 1;
			PlayerPrefs.SetInt("game_over",st_maneger.game_over);
			game_over.govl();
			gm.SetActive(true);
		}else if(st_maneger.game_over == 0){
			gm2.SetActive(true);
		}
	}
}
