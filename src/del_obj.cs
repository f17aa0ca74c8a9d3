/*
 * Destroys its own object, either at once or after a delay that also leaves a smoke effect behind.
 */
using UnityEngine;
using System.Collections;

public class del_obj : MonoBehaviour {
	public GameObject kemuri_eff;
	GameObject kemuri_eff_i;
	
	public void del_o () {
		Destroy (this.gameObject);     
	}
	public void danbol_bakuha(GameObject pos){
		StartCoroutine(del_danbol(pos,2f));
	}
	/// <summary>
	/// The position is read from pos when the wait ends, not when the coroutine was started.
	/// </summary>
	IEnumerator del_danbol(GameObject pos,float time){
		yield return new WaitForSeconds (time);
		kemuri_eff_i = (GameObject)Instantiate (kemuri_eff);
		kemuri_eff_i.transform.position = pos.transform.position;
		Destroy (this.gameObject);     
		yield return 0;
	}
}
