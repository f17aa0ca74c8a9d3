/*
 * On scene start, enables one prop for the current stage: magonote on stages 1, 3 and 5, helmet on
 * 2, hushigi on 4; other stages enable none.
 */
using UnityEngine;

public class t1 : MonoBehaviour {
	st_maneger st_maneger;
	public GameObject magonote;
	public GameObject helmet;
	public GameObject hushigi;
	// Use this for initialization
	void Start () {
		st_maneger = GameObject.Find("st_maneger").GetComponent<st_maneger>();
		if(st_maneger.st_lv == 1||st_maneger.st_lv == 3 || st_maneger.st_lv == 5){
			magonote.SetActive(true);
		}else if(st_maneger.st_lv == 2){
			helmet.SetActive(true);
		}else if(st_maneger.st_lv == 4){
			hushigi.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
