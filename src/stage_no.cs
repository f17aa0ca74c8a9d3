using UnityEngine;

/// <summary>
/// Shows the current stage number in this object's UILabel.
/// </summary>
public class stage_no : MonoBehaviour {

	st_maneger st_maneger;
	UILabel label;
	// Use this for initialization
	void Start () {
		st_maneger = GameObject.Find("st_maneger").GetComponent<st_maneger>();
		label = transform.GetComponent <UILabel>();
		label.text = st_maneger.st_lv.ToString ();
	}
	
	// Update is called once per frame
	void Update () {
	}
}
