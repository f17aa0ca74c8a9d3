/*
 * Plays its clip once on start, then destroys its own object in the first frame its AudioSource is
 * no longer playing.
 */
using UnityEngine;

public class ochi_sound_saisei : MonoBehaviour {
	public AudioClip audioClip;
	private AudioSource audioSource;

	// Use this for initialization
	void Start () {
		audioSource = gameObject.GetComponent<AudioSource>();
		sai ();
	}
	
	public void sai () {
		audioSource.clip =  audioClip;
		audioSource.PlayOneShot(audioClip);
	}

	void Update(){
		if (!audioSource.isPlaying) {
			Destroy(gameObject);
		}
	}
}
