/*
 * Randomly makes the stand one of two kinds, shows the matching object and stores 1 or 2 in
 * yokubou for ono_ui to read. ono_off sets the visibility of the three axes.
 */
using UnityEngine;

public class ono_dai : MonoBehaviour {
	public GameObject ono_g;
	public GameObject ono_s;
	public GameObject ono_n;
    public GameObject gou;
	public GameObject muyo;
	private int yoku_ran;
	public int yokubou;

	// Use this for initialization
	void Start () {
		// Random.Range(0, 200) returns 0 to 199, so 101 of the 200 values give 1 and the remaining
		// 99 give 2.
		yoku_ran = Random.Range (0, 200);
		if (yoku_ran >= 0 && yoku_ran <=100) {
			gou.SetActive (true);
			yokubou = 1;
		} else if(yoku_ran > 100 && yoku_ran <= 200){
			muyo.SetActive (true);
			yokubou = 2;
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ono_off(bool g , bool s , bool n){
		ono_g.SetActive (g);
		ono_s.SetActive (s);
		ono_n.SetActive (n);
	}
}
