/*
 * Opens the c_w window on click, only when it is not already open, the tutorial counter is 6 and
 * neither lock is set.
 */
using UnityEngine;

public class config : MonoBehaviour {
	public GameObject c_w;
	public bool on_cw;
	public item_m item_m;
	st_maneger st_maneger;
	public GameObject sound;
	GameObject sound_i;
	public bool conf_lock;
	
	// Use this for initialization
	void Start () {
		st_maneger = GameObject.Find ("st_maneger").GetComponent<st_maneger>();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick(){
		// on_cw stays true after opening, so later clicks do nothing until other code clears it.
		if (!on_cw && st_maneger.tuto == 6 && !item_m.button_rock && !conf_lock) {
			on_cw = true;
			item_m.cam_rock = true;
			c_w.SetActive(true);
			sound_i = (GameObject)Instantiate (sound);
		}
	}
}
