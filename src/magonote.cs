using UnityEngine;

public class magonote : MonoBehaviour {
	st_maneger st_maneger;
	public GameObject shadow;

	// Use this for initialization
	void Start () {
		// Needs a scene object named exactly "st_maneger"; Find returns null otherwise and the
		// next line throws.
		st_maneger = GameObject.Find ("st_maneger").GetComponent<st_maneger>();
		// The shadow is hidden only on stage level 3 and stays as set in the scene for every other
		// level.
		if(st_maneger.st_lv == 3){
			shadow.SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
