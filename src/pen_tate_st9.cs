/*
 * Picks one of four layouts at random, activates ten of the sixteen pens, stores them in pen_o and
 * puts the layout number in anser. pen_bakuha waits 1.7 s, then makes those ten pens solid, frees
 * them with a small random push, hands each to its del_obj, and moves the active collider from
 * this object to the spawned danbol_l.
 */
using UnityEngine;

public class pen_tate_st9 : MonoBehaviour {
	float xa;
	float ya;
	float za;
	public GameObject pen1;
	public GameObject pen2;
	public GameObject pen3;
	public GameObject pen4;
	public GameObject pen5;
	public GameObject pen6;
	public GameObject pen7;
	public GameObject pen8;
	public GameObject pen9;
	public GameObject pen10;
	public GameObject pen11;
	public GameObject pen12;
	public GameObject pen13;
	public GameObject pen14;
	public GameObject pen15;
	public GameObject pen16;
	private int ran;
	private int ran2;
	public int anser;
	private GameObject danbol;
	GameObject[] pen_o = new GameObject[10];
	// Use this for initialization
	void Start () {
		// Each quarter of 0 to 399 picks one layout, so anser is 1 to 4 with equal chance. Every
		// branch fills all ten slots of pen_o, which pen_kidou iterates over in full.
		ran = Random.Range (0, 400);
		if (ran >= 0 && ran < 100) {
			anser = 1;
			p_fal (pen1,0);
			p_fal (pen2,1);
			p_fal (pen5,2);
			p_fal (pen9,3);
			p_fal (pen10,4);
			p_fal (pen11,5);
			p_fal (pen12,6);
			p_fal (pen13,7);
			p_fal (pen14,8);
			p_fal (pen15,9);
		} else if (ran >= 100 && ran < 200) {
			anser = 2;
			p_fal (pen1,0);
			p_fal (pen2,1);
			p_fal (pen3,2);
			p_fal (pen4,3);
			p_fal (pen5,4);
			p_fal (pen6,5);
			p_fal (pen7,6);
			p_fal (pen9,7);
			p_fal (pen13,8);
			p_fal (pen14,9);
		} else if (ran >= 200 && ran < 300) {
			anser = 3;
			p_fal (pen1,0);
			p_fal (pen2,1);
			p_fal (pen3,2);
			p_fal (pen5,3);
			p_fal (pen6,4);
			p_fal (pen7,5);
			p_fal (pen8,6);
			p_fal (pen9,7);
			p_fal (pen10,8);
			p_fal (pen13,9);
		}else if (ran >= 300 && ran < 400) {
			anser = 4;
			p_fal (pen1,0);
			p_fal (pen5,1);
			p_fal (pen6,2);
			p_fal (pen9,3);
			p_fal (pen10,4);
			p_fal (pen11,5);
			p_fal (pen13,6);
			p_fal (pen14,7);
			p_fal (pen15,8);
			p_fal (pen16,9);
		}
		}

	void p_fal(GameObject pen , int suji){
		pen.SetActive (true);
		pen_o [suji] = pen;
	}

	public void pen_bakuha(){
		Invoke ("pen_kidou" , 1.7f);

	}

	void pen_kidou(){
		foreach (GameObject i in pen_o) {
			i.transform.GetComponent<Collider>().isTrigger = false;
			Rigidbody rb = i.transform.GetComponent<Rigidbody>();
			rb.isKinematic = false;
			// Integer Random.Range(0, 3) gives a push of 0, 1 or 2 on each axis.
			xa = Random.Range (0, 3);
			ya = Random.Range (0, 3);
			za = Random.Range (0, 3);
			rb.AddForce (xa, ya, za,ForceMode.VelocityChange);
			del_obj del_obj = i.transform.GetComponent<del_obj> ();
			del_obj.danbol_bakuha (i);
		}
		// The lookup needs an active object named exactly "danbol_l(Clone)" that has a
		// BoxCollider.
		danbol = GameObject.Find ("danbol_l(Clone)");
		danbol.GetComponent<BoxCollider>().enabled = true;
		GetComponent<BoxCollider>().enabled = false;
	}

	// Update is called once per frame
	void Update () {
	
	}
}
