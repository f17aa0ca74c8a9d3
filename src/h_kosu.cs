using UnityEngine;

public class h_kosu : MonoBehaviour {
	st_maneger st_maneger;
	UILabel label0;
	
	// Use this for initialization
	void Start () {
		st_maneger = GameObject.Find("st_maneger").GetComponent<st_maneger>();
		label0 = GetComponent<UILabel>();
		// Shows sintyoku when the scene starts; the label does not update afterwards.
		label0.text = st_maneger.sintyoku.ToString();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
