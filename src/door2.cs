using UnityEngine;

public class door2 : MonoBehaviour {
	public GameObject a1;
	public GameObject a2;
	public GameObject a3;
	public bool jiji_r;
	public bool jiji_b;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void check_c(){
		// a3 appears only if both flags were already set before this call.
		if (jiji_r && jiji_b) {
			a3.SetActive(true);
		}
	}
	public void check_r(){
		a1.SetActive(true);
	}
	public void check_b(){
		a2.SetActive(true);
	}
}
