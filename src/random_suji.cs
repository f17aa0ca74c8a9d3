/*
 * Acts as one reel of a three-digit display, keyed on its object name o1, o2 or o3. st_count spins
 * random digit animations every 0.1 s until a 1, 1.5 or 2 s timer ends, then shows this reel's
 * digit of a roll shared through item_m.
 */
using UnityEngine;
using System.Collections;

public class random_suji : MonoBehaviour {
	bool timer;
	private int ran1;
	private string ran1_st;
	Animator anim;
	private item_m item_m;

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
		item_m = GameObject.Find ("item_m").GetComponent<item_m> ();
	}

	public void st_count(){
		if (transform.name == "o1") {
			Invoke ("stop", 1);
			StartCoroutine ("loop_suji");
		} else if (transform.name == "o2") {
			Invoke ("stop", 1.5f);
			StartCoroutine ("loop_suji");
		}
		else if (transform.name == "o3") {
			Invoke ("stop", 2);
			StartCoroutine ("loop_suji");
		}
	}

	void stop(){
		timer = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator loop_suji(){
		while (timer == false) {
			// Random.Range(0, 9) returns 0 to 8, so the spin never plays "suuji9".
			ran1 = Random.Range (0, 9);
			ran1_st = ran1.ToString ();
			anim.Play ("suuji" + ran1_st);
			yield return new WaitForSeconds (0.1f);
		}
		// The first reel to finish rolls anser_ran and sets anser_f, and the later reels reuse
		// that roll so all three agree. Nothing here resets anser_f, so later counts keep the same
		// roll.
		if(item_m.anser_f == false){
			item_m.anser_f = true;
			item_m.anser_ran = Random.Range(0,400);
		}

		// Each quarter of 0 to 399 fixes the digits played and the value stored in anser. For
		// example, a roll of 150 plays suuji5, suuji3 and suuji8 on o1, o2 and o3 and stores 662.
		if (item_m.anser_ran >= 0 && item_m.anser_ran < 100) {
			if (transform.name == "o1") {
				anim.Play ("suuji1");
			} else if (transform.name == "o2") {
				anim.Play ("suuji2");
			} else if (transform.name == "o3") {
				anim.Play ("suuji6");
			}
			item_m.anser = 465;
		} else if (item_m.anser_ran >= 100 && item_m.anser_ran < 200) {
			if (transform.name == "o1") {
				anim.Play ("suuji5");
			} else if (transform.name == "o2") {
				anim.Play ("suuji3");
			} else if (transform.name == "o3") {
				anim.Play ("suuji8");
			}
			item_m.anser = 662;
		} else if (item_m.anser_ran >= 200 && item_m.anser_ran < 300) {
			if (transform.name == "o1") {
				anim.Play ("suuji7");
			} else if (transform.name == "o2") {
				anim.Play ("suuji3");
			} else if (transform.name == "o3") {
				anim.Play ("suuji4");
			}
			item_m.anser = 366;
		} else if (item_m.anser_ran >= 300 && item_m.anser_ran <= 400) {
			if (transform.name == "o1") {
				anim.Play ("suuji4");
			} else if (transform.name == "o2") {
				anim.Play ("suuji2");
			} else if (transform.name == "o3") {
				anim.Play ("suuji8");
			}
			item_m.anser = 667;
		}
	}
}
