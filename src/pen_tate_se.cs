using UnityEngine;

/// <summary>
/// Plays the impact sound once, on the first contact with an object whose name starts with "yuka".
/// </summary>
public class pen_tate_se : MonoBehaviour {
	public GameObject syougeki;
	private GameObject sound_i;
	private bool ones;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.name.IndexOf ("yuka") == 0 && ones == false) {
			ones = true;
			sound_i = Instantiate (syougeki)as GameObject;
		}
	}
}
