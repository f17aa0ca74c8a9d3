using UnityEngine;

/// <summary>
/// Spawns copies of a light effect prefab on request.
/// </summary>
public class hikari : MonoBehaviour
{

    public GameObject hikari_o;
    GameObject hikari_i;

    // Use this for initialization
    void Start ()
    {
      
    }
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    /// <summary>
    /// Each call creates a new copy; the previous one is not removed here.
    /// </summary>
    public void hikari_on()
    {
        hikari_i = Instantiate(hikari_o) as GameObject;
    }
    
}
