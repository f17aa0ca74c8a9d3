using UnityEngine;

public class ohuro : MonoBehaviour {
	public GameObject eff;
	public GameObject hiyaku_eff;
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Shows the effect after a 0.3 second delay.
	/// </summary>
	public void ohu_eff_st () {
		Invoke ("ohu_eff_st2", 0.3f);
	}

	void ohu_eff_st2(){
		eff.SetActive (true);
	}

	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// Hides the effect one second later.
	/// </summary>
	public void hiyaku_f(){
		Invoke ("hiyaku_f2", 1f);

	}

	void hiyaku_f2(){
		hiyaku_eff.SetActive (false);
	}

}
