using UnityEngine;

public class Particle_destroy : MonoBehaviour {
    private ParticleSystem ParticleSystem;
	// Use this for initialization
	void Start () {
	    ParticleSystem = gameObject.GetComponent<ParticleSystem>();
	}
	
	// Update is called once per frame
	void LateUpdate () {
	    // Needs a ParticleSystem on this object, and removes the object once that system stops
	    // playing.
	    if (!ParticleSystem.isPlaying)
	    {
	        Destroy(gameObject);
	    }
	}
}
