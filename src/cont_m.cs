/*
 * Shows or hides the cont_a and cont_b objects at start, depending on st_maneger.new_game being 0.
 */
using UnityEngine;

public class cont_m : MonoBehaviour {
	st_maneger st_maneger;
	public GameObject cont_a;
	public GameObject cont_b;
	public GameObject new_a;
	public GameObject new_b;
	Vector3 new_pos;

	// Use this for initialization
	void Start () {
		st_maneger = GameObject.Find("st_maneger").GetComponent<st_maneger>();
		if (st_maneger.new_game == 0) {
			con_off();
		}else {
			con_on ();
		}
	
	}
	public void con_on(){
		cont_a.SetActive (true);
		cont_b.SetActive (true);
	}
	public void con_off(){
		cont_a.SetActive (false);
		cont_b.SetActive (false);
		// Copies new_a's position with x set to 0 and applies it to both new_a and new_b. new_b
		// therefore also takes new_a's y and z.
		new_pos = new_a.transform.position;
		new_pos.x = 0f;
		new_a.transform.position = new_pos;
		new_b.transform.position = new_pos;
	}
	
	void Update () {
	
	}
}
