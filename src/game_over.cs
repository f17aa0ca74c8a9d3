using UnityEngine;

public class game_over : MonoBehaviour {
	st_maneger st_maneger;
	UILabel label; 

	// Use this for initialization
	void Start () {
		st_maneger = GameObject.Find("st_maneger").GetComponent<st_maneger>();
		label = transform.GetComponent<UILabel>();
		// Shows the stored count, and govl refreshes it after a change.
		label.text = st_maneger.game_over.ToString();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void govl(){
		label.text = st_maneger.game_over.ToString();
	}
}
