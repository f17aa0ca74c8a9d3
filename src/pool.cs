using UnityEngine;

public class pool : MonoBehaviour {
	public GameObject st8_jiji;
	public GameObject st8_book;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void jiji_on(){
		st8_jiji.SetActive (true);
		GetComponent<Collider>().enabled = false;
	}
}
