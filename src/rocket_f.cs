using UnityEngine;

public class rocket_f : MonoBehaviour {
	public GameObject eff;
	public GameObject mot_obj;
	Animator anim;
	// Use this for initialization
	void Start () {
		anim = mot_obj.GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Plays the launch animation and shows the effect together.
	/// </summary>
	public void rk_start(){
		anim.Play ("rocket_s");
		eff.SetActive (true);
	}
}
