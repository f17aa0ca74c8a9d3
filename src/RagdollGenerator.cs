/*
 * On start it locks the camera and buttons through item_m. It then shows def on stage 9, otherwise
 * hel if item1 is 2, doril if item2 is 2, or else def. While nage is 1, the camera follows t_hips
 * on each physics step.
 */
using UnityEngine;

public class RagdollGenerator : MonoBehaviour
{
	GameObject ragdoll;

	GameObject target;
	
	bool kabe;

	public GameObject t_hips;
	CameraMove CameraMove;
	public int nage;


	public GameObject doril;
	public GameObject def;
	public GameObject hel;

	int bangou;
	item_m item_m;

	st_maneger st_maneger;

	void Start(){
		item_m = GameObject.Find ("item_m").GetComponent<item_m> ();
		item_m.button_rock = true;
		item_m.cam_rock = true;
		CameraMove = GameObject.Find ("Main Camera").GetComponent<CameraMove> ();
		st_maneger = GameObject.Find ("st_maneger").GetComponent<st_maneger> ();
		if (st_maneger.st_lv == 9) {
			hel.SetActive (false);
			doril.SetActive (false);
			def.SetActive (true);
		} else if (item_m.item1 == 2) {
			hel.SetActive (true);
		} else if (item_m.item2 == 2) {
			doril.SetActive (true);
		} else {
			def.SetActive (true);
		}
	}
	void FixedUpdate () {
		if (nage == 1) {
			CameraMove.chara_oikake (t_hips.transform.position, 0.5f);
		} else if (nage == 2) {
		}
	}

	/// <summary>
	/// Copies the pose of the "Hips" tree from src onto dst. With c_f2 1 the hips are launched left
	/// and up, with 2 right and up; any other value only copies the pose.
	/// </summary>
	public void CopyTransform(Transform src, Transform dst, int c_f2){
		foreach(Transform child in src){
			if (child.name == "Hips") {
				Transform dstChild = dst.Find(child.name);
				dstChild.localRotation = child.localRotation;
				if (c_f2 == 1) {
					dstChild.GetComponent<Rigidbody> ().AddForce (-60.0f, 50.0f, 0.0f, ForceMode.VelocityChange);
					dstChild.GetComponent<Rigidbody> ().AddTorque (Vector3.down * 1000);
				} else if(c_f2 == 2) {
					dstChild.GetComponent<Rigidbody> ().AddForce (50.0f, 60.0f, 0.0f, ForceMode.VelocityChange);
					dstChild.GetComponent<Rigidbody> ().AddTorque (Vector3.down * 1000);
				} 
				roop_bone (child, dstChild);
			}

		}
	}
	/// <summary>
	/// dst must have a child for each name in the source tree, since Find returns null otherwise.
	/// </summary>
	void roop_bone(Transform child_r, Transform dstChild_r){
		foreach(Transform updstChild in child_r){
			Transform kakudstChild = dstChild_r.Find(updstChild.name);
			kakudstChild.localRotation = updstChild.localRotation;
			roop_bone(updstChild, kakudstChild);
		}
	}
}
