/*
 * Turns on the object pair for the ending number stored in st_maneger.ending.
 */
using UnityEngine;

public class ending_maneger : MonoBehaviour {
	public GameObject end1_pol;
	public GameObject end1_pol_moij;
	public GameObject end2_pol;
	public GameObject end2_pol_moij;
	public GameObject end3_pol;
	public GameObject end3_pol_moij;
	public GameObject end4_pol;
	public GameObject end4_pol_moij;
	st_maneger st_maneger;

	// Use this for initialization
	void Start () {
		st_maneger = GameObject.Find("st_maneger").GetComponent<st_maneger>();
		// Only values 0 to 3 are handled. Any other value leaves all eight objects inactive.
		if (st_maneger.ending == 0) {
			end1_pol.SetActive(true);
			end1_pol_moij.SetActive(true);
		}else if (st_maneger.ending == 1) {
			end2_pol.SetActive(true);
			end2_pol_moij.SetActive(true);
		}else if (st_maneger.ending == 2) {
			end3_pol.SetActive(true);
			end3_pol_moij.SetActive(true);
		}else if (st_maneger.ending == 3) {
			end4_pol.SetActive(true);
			end4_pol_moij.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
