using UnityEngine;

/// <summary>
/// Light effect that removes itself after a fixed lifetime.
/// </summary>
public class hikari_o : MonoBehaviour
{

    // Use this for initialization
    void Start ()
    {
        // Self-destructs 8 seconds after it starts, so repeated spawns do not pile up.
        Invoke("del_self",8f);
    }
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    void del_self()
    {
        Destroy(gameObject);
    }
}
