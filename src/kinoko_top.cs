using UnityEngine;

/// <summary>
/// Holds one object that stays hidden until tuna_v is called.
/// </summary>
public class kinoko_top : MonoBehaviour {
	public GameObject tuna;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void tuna_v(){
		tuna.SetActive (true);
	}
}
