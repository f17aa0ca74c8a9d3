/*
 * On the first start_tokei call, plays a countdown sound and starts the three digit reels. Four
 * seconds later it spawns an explosion sound and effect half a unit above this object, clears
 * item_m.button_rock and destroys itself.
 */
using UnityEngine;

public class pen_tokei : MonoBehaviour {
	public random_suji random_suji1;
	public random_suji random_suji2;
	public random_suji random_suji3;
	bool suji_kidou;
	public GameObject bakuhatu;
	private GameObject bakuhatu_i;
	private Vector3 eff_pos;
	public GameObject count_se;
	public GameObject bakuha_se;
	private GameObject soune_i;
	private item_m item_m;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void start_tokei(){
		// suji_kidou turns every later call into a no-op. The reels stop at 1, 1.5 and 2 s, so
		// they have all settled before the 4 s explosion.
		if (suji_kidou == false) {
			suji_kidou = true;
			soune_i = Instantiate (count_se)as GameObject;
			random_suji1.st_count ();
			random_suji2.st_count ();
			random_suji3.st_count ();
			Invoke ("bakuhatu_f", 4);
		}
	}

	void bakuhatu_f(){
		soune_i = Instantiate (bakuha_se)as GameObject;
		bakuhatu_i = Instantiate (bakuhatu)as GameObject;
		eff_pos = transform.position;
		eff_pos.y = transform.position.y + 0.5f;
		bakuhatu_i.transform.position = eff_pos;
		item_m = GameObject.Find ("item_m").GetComponent<item_m> ();
		item_m.button_rock = false;
		Destroy (gameObject);
	}
}
