/*
 * Sets the global AudioListener volume from st_maneger.sound_sw, with 0 giving full volume and 1
 * giving silence.
 */
using UnityEngine;

public class sound_onoff : MonoBehaviour {
	private st_maneger st_maneger;
	// Use this for initialization
	void Start () {
		st_maneger = GameObject.Find ("st_maneger").GetComponent<st_maneger> ();

		if (st_maneger.sound_sw == 0) {
			AudioListener.volume = 1;
		}else if(st_maneger.sound_sw == 1){
			AudioListener.volume = 0;
		}
	}
	
	public void s_onoff () {
		// Looks up st_maneger again on every call, so s_onoff works even when it is called before
		// this component's Start has run.
		st_maneger = GameObject.Find ("st_maneger").GetComponent<st_maneger> ();
		if (st_maneger.sound_sw == 0) {
			AudioListener.volume = 1;
		}else if(st_maneger.sound_sw == 1){
			AudioListener.volume = 0;
		}
	}
}
