/*
 * Cycles three dot objects as a repeating animation, showing the next dot and hiding the previous
 * one every half second.
 */
using UnityEngine;
using System.Collections;

public class ochi_load_ten : MonoBehaviour {
	public GameObject ten1;
	public GameObject ten2;
	public GameObject ten3;
	private bool loop_f;
	// Use this for initialization
	void Start () {
		StartCoroutine (ten_mot (0.5f));
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Nothing in this class sets loop_f, so the cycle repeats for as long as the coroutine runs.
	/// </summary>
	IEnumerator ten_mot(float time){
		while (loop_f == false) {
			yield return new WaitForSeconds (time);
			ten2.SetActive (true);
			ten1.SetActive (false);
			yield return new WaitForSeconds (time);
			ten3.SetActive (true);
			ten2.SetActive (false);
			yield return new WaitForSeconds (time);
			ten1.SetActive (true);
			ten3.SetActive (false);
			yield return 0;
		}
	}
}
