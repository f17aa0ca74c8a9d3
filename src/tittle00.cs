using UnityEngine;

/// <summary>
/// Loads scene "tittle0" as soon as this object starts.
/// </summary>
public class tittle00 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Application.LoadLevel("tittle0");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
