/*
 * Replaces this object with a new cut_item instance placed at its position.
 */
using UnityEngine;

public class cut : MonoBehaviour {
	public GameObject cut_item;
	GameObject cut_item_i;

	// Use this for initialization
	void Start () {
	
	}
	
	public void cut_i () {
		cut_item_i = (GameObject)Instantiate(cut_item);
		cut_item_i.transform.position = this.transform.position;
		Destroy (this.gameObject);
	}

	void Update () {
	
	}
}
