/*
 * Randomly orders three row objects along x and records that order as a three-digit number in
 * retu_ran. g_bakuhatu triggers an explosion 0.7 s later that flings the nine pens, lets the board
 * and helmet fall, and a second after that hides the helmet and sends command 7 to item_m.
 */
using UnityEngine;

public class pen_daial : MonoBehaviour {
	public GameObject retu2;
	public GameObject retu3;
	public GameObject retu4;
	private int narabi;
	public int retu_ran;
	public GameObject pen1;
	public GameObject pen2;
	public GameObject pen3;
	public GameObject pen4;
	public GameObject pen5;
	public GameObject pen6;
	public GameObject pen7;
	public GameObject pen8;
	public GameObject pen9;
	public GameObject ita;
	public GameObject helmet;
	public GameObject bakuhatu_eff;
	private GameObject bakuhatu_eff_i;
	private item_m item_m;
	public GameObject bakuha_se;
	private GameObject sound_i;
	GameObject[] itemb = new GameObject[9];

	// Use this for initialization
	void Start () {
		// narabi runs from 0 to 299. Below 100 places retu2, retu3, retu4 at x = 1.5, 0, -1.5 and
		// gives 234; 100 to 199 gives 342; 200 to 299 gives 423. Each digit names the row at a
		// slot, from +x down to -x.
		narabi = Random.Range (0, 300);
		item_m = GameObject.Find ("item_m").GetComponent<item_m> ();
		if (narabi >= 0 && narabi < 100) {
			retu2.transform.localPosition = new Vector3 (1.5f, 0 , 0);
			retu3.transform.localPosition = new Vector3 (0, 0 , 0);
			retu4.transform.localPosition = new Vector3 (-1.5f, 0 , 0);
			retu_ran = 234;
		} else if (narabi >= 100 && narabi < 200) {
			retu3.transform.localPosition = new Vector3 (1.5f, 0, 0);
			retu4.transform.localPosition = new Vector3 (0, 0, 0);
			retu2.transform.localPosition = new Vector3 (-1.5f, 0, 0);
			retu_ran = 342;
		} else if (narabi >= 200 && narabi <= 300) {
			retu4.transform.localPosition = new Vector3 (1.5f, 0, 0);
			retu2.transform.localPosition = new Vector3 (0, 0, 0);
			retu3.transform.localPosition = new Vector3 (-1.5f, 0, 0);
			retu_ran = 423;
		}

		// bakuhatu iterates over itemb, so all nine pen fields must be assigned, and each pen
		// needs a Collider, a Rigidbody and a del_obj.
		itemb [0] = pen1;
		itemb [1] = pen2;
		itemb [2] = pen3;
		itemb [3] = pen4;
		itemb [4] = pen5;
		itemb [5] = pen6;
		itemb [6] = pen7;
		itemb [7] = pen8;
		itemb [8] = pen9;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void g_bakuhatu(){
		Invoke ("bakuhatu",0.7f);
	}

	void bakuhatu(){
		sound_i = Instantiate (bakuha_se)as GameObject;
		bakuhatu_eff_i = Instantiate (bakuhatu_eff)as GameObject;
		bakuhatu_eff_i.transform.position = transform.position;
		GetComponent<Collider>().enabled = false;
		foreach (GameObject item in itemb) {
			// Integer Random.Range excludes its maximum, so x is -25 to 24, y is 10 to 29 and z is
			// 0 to 24. These are applied as an instant velocity change that ignores mass.
			int ranx = Random.Range (-25, 25);
			int rany = Random.Range (10, 30);
			int ranz = Random.Range (0,25);
			item.GetComponent<Collider>().enabled = true;
			item.GetComponent<Rigidbody> ().isKinematic = false;
			item.GetComponent<Rigidbody> ().AddForce (ranx, rany, ranz,ForceMode.VelocityChange);
			del_obj del_obj = item.GetComponent<del_obj> ();
			del_obj.danbol_bakuha (item);
		}
		ita.GetComponent<Rigidbody> ().isKinematic = false;
		helmet.GetComponent<Rigidbody> ().isKinematic = false;
		Invoke ("seikou",1f);
	}

	void seikou(){
		helmet.SetActive (false);
		item_m.item1_meirei1 (7);
	}
}
