/*
 * Gives each of four pens one of three random orientations and records them as 1, 2 or 3 in
 * a_reru. pen_kidou later disables this collider and lets every child and magonote fall.
 */
using UnityEngine;
public class pen_tate : MonoBehaviour {
	float xa;
	float ya;
	float za;
	public GameObject pen1;
	public GameObject pen2;
	public GameObject pen3;
	public GameObject pen4;
	public GameObject magonote;
	private int ran;
	private int ran2;
	public int a_retu1;
	public int a_retu2;
	public int a_retu3;
	public int a_retu4;
	GameObject[] pen_o = new GameObject[4];
	public int[] a_reru = new int[4];
	// Use this for initialization
	void Start () {
		pen_o[0] = pen1;
		pen_o[1] = pen2;
		pen_o[2] = pen3;
		pen_o[3] = pen4;
		a_reru [0] = a_retu1;
		a_reru [1] = a_retu2;
		a_reru [2] = a_retu3;
		a_reru [3] = a_retu4;
		for (int i = 0; i < 4; i++) {
			ran = Random.Range (0, 300);
			// For the second and fourth pens, ran2 holds the previous pen's orientation, and a
			// roll that would repeat it is remapped. For example, previous 1 (ran2 0) with roll 42
			// becomes 150, giving 2.
			if (i == 1 || i == 3) {
				if (ran2 == 0) {
					if (ran >= 0 && ran < 100) {
						ran = 150;
					}
				} else if (ran2 == 1) {
					if (ran >= 100 && ran < 200) {
						ran = 250;
					}
				} else if (ran2 == 2) {
					if (ran >= 200 && ran < 300) {
						ran = 10;
					}
				}
			}
			set_rot (pen_o [i], ran,i);
		}
	}

	/// <summary>
	/// Codes 1, 2 and 3 rotate by 1, -89 and 89 degrees about y, relative to the current rotation.
	/// </summary>
	void set_rot(GameObject pen , int suuchi , int ii){
		if (suuchi >= 0 && suuchi < 100) {
			a_reru [ii] = 1;
			pen.transform.Rotate(new Vector3(0 , 1f ,0));
			ran2 = 0;
		} else if (suuchi >= 100 && suuchi < 200) {
			a_reru [ii] = 2;
			pen.transform.Rotate(new Vector3(0 , -89f ,0));
			ran2 = 1;
		} else if (suuchi >= 200 && suuchi < 300) {
			a_reru [ii] = 3;
			pen.transform.Rotate(new Vector3(0 , 89f ,0));
			ran2 = 2;
		}
	}

	public void pen_kidou(){
		GetComponent<Collider>().enabled = false;
		foreach (Transform child in transform) {
			child.GetComponent<Collider>().enabled = true;
			Rigidbody rb = child.GetComponent<Rigidbody>();
			rb.isKinematic = false;
			// Integer Random.Range(0, 3) gives 0, 1 or 2. Every child needs a Collider and a
			// Rigidbody.
			xa = Random.Range (0, 3);
			ya = Random.Range (0, 3);
			za = Random.Range (0, 3);
			rb.AddForce (xa, ya, za,ForceMode.VelocityChange);
		}
		magonote.GetComponent<Collider>().enabled = true;
		Rigidbody rb2 = magonote.GetComponent<Rigidbody>();
		rb2.isKinematic = false;
	
	}

	// Update is called once per frame
	void Update () {
	
	}
}
