/*
 * Animates four doors. door1 to door4 each play an opening sound and animation, then spawn a jiji
 * instance at the matching pos object.
 */
using UnityEngine;

public class door : MonoBehaviour {
	Animator anim;
	public GameObject o_door1;
	public GameObject o_door2;
	public GameObject o_door3;
	public GameObject o_door4;
	public GameObject jiji;
	public GameObject pos1;
	public GameObject pos2;
	public GameObject pos3;
	public GameObject pos4;
	public GameObject do3;
	public Material mat_def;
	public Material mat_seikai;
	GameObject jiji_i;
	public GameObject open_se;
	GameObject soune_i;

	void Start () {
		anim = GetComponent<Animator>();
	}
	/// <summary>
	/// Turns off the colliders of all four doors so they no longer take clicks or hits.
	/// </summary>
	public void d_col_f(){
		o_door1.GetComponent<BoxCollider>().enabled = false;
		o_door2.GetComponent<BoxCollider>().enabled = false;
		o_door3.GetComponent<BoxCollider>().enabled = false;
		o_door4.GetComponent<BoxCollider>().enabled = false;
	}
	/// <summary>
	/// add_mat and def_mat swap the material on do3 only.
	/// </summary>
	public void add_mat(){
		do3.GetComponent<Renderer>().material = mat_seikai;
	}
	public void def_mat(){
		do3.GetComponent<Renderer>().material = mat_def;
	}
	/// <summary>
	/// jiji_umidashi must run before the position is set, because it is what assigns jiji_i.
	/// </summary>
	public void door1(){
		soune_i = (GameObject)Instantiate(open_se);
		anim.Play("door1");
		jiji_umidashi ();
		jiji_i.transform.position = pos1.transform.position;
	}
	public void door2(){
		soune_i = (GameObject)Instantiate(open_se);
		anim.Play("door2");
		jiji_umidashi ();
		jiji_i.transform.position = pos2.transform.position;
	}
	public void door3(){
		soune_i = (GameObject)Instantiate(open_se);
		anim.Play("door3");
		jiji_umidashi ();
		jiji_i.transform.position = pos3.transform.position;
	}
	/// <summary>
	/// Plays the same door3 animation and sound as door3 but spawns nothing.
	/// </summary>
	public void door3_h(){
		soune_i = (GameObject)Instantiate(open_se);
		anim.Play("door3");
	}
	public void door4(){
		soune_i = (GameObject)Instantiate(open_se);
		anim.Play("door4");
		jiji_umidashi ();
		jiji_i.transform.position = pos4.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Each call creates a new instance, and jiji_i points only at the newest one.
	/// </summary>
	void jiji_umidashi(){
		jiji_i = (GameObject)Instantiate(jiji);
	}
}
