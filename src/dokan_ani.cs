/*
 * At start, picks st9_memori for item_m at random. Afterwards, each colour method waits one
 * second, then plays a sound, plays that colour's Animator clip and turns on the effects of the
 * other three colours.
 */
using UnityEngine;

public class dokan_ani : MonoBehaviour {
	public GameObject r_eff;
	public GameObject b_eff;
	public GameObject y_eff;
	public GameObject g_eff;
	Animator anim;
	public GameObject se;
	GameObject se_i;
	int ran;
	item_m item_m;

	// Use this for initialization
	void Start () {
		item_m = GameObject.Find("item_m").GetComponent<item_m>();
		anim = GetComponent<Animator>();
		// The int overload of Random.Range excludes its upper bound, so ran falls between 0 and
		// 799. Each band of 100 maps to 1 to 8 with equal chance. For example, 437 gives 5.
		ran = Random.Range(0,800);
		if ( ran >= 000 && ran < 100 ) {
			item_m.st9_memori = 1;
		} else if ( ran >= 100 && ran < 200 ) {
			item_m.st9_memori = 2;
		} else if ( ran >= 200 && ran < 300 ) {
			item_m.st9_memori = 3;
		} else if ( ran >= 300 && ran < 400 ) {
			item_m.st9_memori = 4;
		} else if ( ran >= 400 && ran < 500 ) {
			item_m.st9_memori = 5;
		} else if ( ran >= 500 && ran < 600 ) {
			item_m.st9_memori = 6;
		} else if ( ran >= 600 && ran < 700 ) {
			item_m.st9_memori = 7;
		} else if ( ran >= 700 && ran < 800 ) {
			item_m.st9_memori = 8;
		}
		
	
	}

	/// <summary>
	/// Invoke finds the delayed method by its string name, so renaming b_dokan_c breaks this call
	/// silently.
	/// </summary>
	public void b_dokan(){
		Invoke ("b_dokan_c", 1.0f);
	}
	void b_dokan_c(){
		// se_i keeps only the last spawned sound.
		se_i = (GameObject)Instantiate(se);
		anim.Play("dokan_b");
		r_eff.SetActive(true);
		y_eff.SetActive(true);
		g_eff.SetActive(true);

	}
	public void r_dokan(){
		Invoke ("r_dokan_c", 1.0f);
	}
	void r_dokan_c(){
		se_i = (GameObject)Instantiate(se);
		anim.Play("dokan_r");
		b_eff.SetActive(true);
		y_eff.SetActive(true);
		g_eff.SetActive(true);
	}
	public void g_dokan(){
		Invoke ("g_dokan_c", 1.0f);
	}
	void g_dokan_c(){
		se_i = (GameObject)Instantiate(se);
		anim.Play("dokan_g");
		r_eff.SetActive(true);
		y_eff.SetActive(true);
		b_eff.SetActive(true);
	}
	public void y_dokan(){
		Invoke ("y_dokan_c", 1.0f);
	}
	void y_dokan_c(){
		se_i = (GameObject)Instantiate(se);
		anim.Play("dokan_y");
		r_eff.SetActive(true);
		b_eff.SetActive(true);
		g_eff.SetActive(true);
	}
		
	void Update () {
	
	}
}
