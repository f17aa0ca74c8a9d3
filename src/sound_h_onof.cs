/*
 * Sound toggle button that shows on_f or off_f to match st_maneger.sound_sw, where 0 means on and
 * 1 means off. Each click flips the value, saves it to PlayerPrefs under "sound_sw" and has the
 * camera's sound_onoff apply the volume.
 */
using UnityEngine;

public class sound_h_onof : MonoBehaviour {
	public GameObject on_f;
	public GameObject off_f;
	private sound_onoff sound_onoff;
	private st_maneger st_maneger;
	// Use this for initialization
	void Start () {
		// Needs objects named "Main Camera" and "st_maneger". If sound_sw is neither 0 nor 1,
		// neither marker is changed and clicks do nothing.
		sound_onoff = GameObject.Find ("Main Camera").GetComponent<sound_onoff> ();
		st_maneger = GameObject.Find ("st_maneger").GetComponent<st_maneger> ();

		if (st_maneger.sound_sw == 0) {
			on_f.SetActive (true);
			off_f.SetActive (false);
			sound_onoff.s_onoff ();
		}
		else if(st_maneger.sound_sw == 1){
			on_f.SetActive (false);
			off_f.SetActive (true);
			sound_onoff.s_onoff ();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick(){
		if (st_maneger.sound_sw == 0) {
			st_maneger.sound_sw = 1;
			PlayerPrefs.SetInt ("sound_sw", st_maneger.sound_sw);
			on_f.SetActive (false);
			off_f.SetActive (true);
			sound_onoff.s_onoff ();
		} else if (st_maneger.sound_sw == 1) {
			st_maneger.sound_sw = 0;
			PlayerPrefs.SetInt ("sound_sw", st_maneger.sound_sw);
			on_f.SetActive (true);
			off_f.SetActive (false);
			sound_onoff.s_onoff ();
		}
	}
}
