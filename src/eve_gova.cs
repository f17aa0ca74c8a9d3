using UnityEngine;

public class eve_gova : MonoBehaviour {
	st_maneger st_maneger;

	// Use this for initialization
	void Start () {
		st_maneger = GameObject.Find("st_maneger").GetComponent<st_maneger>();
		// Hidden when eve_gova is set.
		if (st_maneger.eve_gova) {
			gameObject.SetActive(false);
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
