/*
 * Finds the spawned stand by its clone name and mirrors its yokubou: 1 shows gouyoku and 2 shows
 * muyoku, and the value is copied into yoku.
 */
using UnityEngine;

public class ono_ui : MonoBehaviour {
	public GameObject gouyoku;
	public GameObject muyoku;
	public int yoku;
	public int ax_syurui;
	public bool ones;
	public GameObject ono_g;
	public GameObject ono_s;
	public GameObject ono_n;
	private ono_dai ono_dai;

	// Use this for initialization
	void Start () {
		ono_dai = GameObject.Find ("ono_dai(Clone)").GetComponent<ono_dai>();
		// If yokubou holds any other value, for example 0 because the stand's Start has not run
		// yet, nothing is shown and yoku keeps its value.
		if (ono_dai.yokubou == 1) {
			gouyoku.SetActive (true);
			yoku = 1;
		} else if (ono_dai.yokubou == 2) {
			muyoku.SetActive (true);
			yoku = 2;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
