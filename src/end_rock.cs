/*
 * Shows either rock or u_rock based on an ending flag in st_maneger. The flag is chosen by this
 * object's name, end1 to end4.
 */
using UnityEngine;

public class end_rock : MonoBehaviour {
	public GameObject rock;
	public GameObject u_rock;
	st_maneger st_maneger;

	// Use this for initialization
	void Start () {
		st_maneger = GameObject.Find("st_maneger").GetComponent<st_maneger>();
		// A flag value of 1 calls ro, and any other value calls u_ro. Names outside end1 to end4
		// leave both objects as set in the scene.
		if (transform.name == "end1") {
			if (st_maneger.ending_0 == 1) {
				ro ();
			}else{
				u_ro ();
			}
		}
		if (transform.name == "end2") {
			if (st_maneger.ending_1 == 1) {
				ro ();
			}else{
				u_ro ();
			}
		}
		if (transform.name == "end3") {
			if (st_maneger.ending_2 == 1) {
				ro ();
			}else{
				u_ro ();
			}
		}
		if (transform.name == "end4") {
			if (st_maneger.ending_3 == 1) {
				ro ();
			}else{
				u_ro ();
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void ro(){
		rock.SetActive (false);
		u_rock.SetActive (true);
	}
	/// <summary>
	/// Also disables this object's BoxCollider, so it cannot be clicked in this state.
	/// </summary>
	void u_ro (){
		rock.SetActive(true);
		u_rock.SetActive(false);
		GetComponent<BoxCollider>().enabled = false;
	}
}
