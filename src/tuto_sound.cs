using UnityEngine;

/// <summary>
/// Plays the tutorial sound effect once by spawning its prefab at start.
/// </summary>
public class tuto_sound : MonoBehaviour {
	public GameObject se;
	GameObject se_i;
	// Use this for initialization
	void Start () {
		se_i = Instantiate(se) as GameObject;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
