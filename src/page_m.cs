using UnityEngine;

public class page_m : MonoBehaviour {
	public int page_i;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
