using UnityEngine;

/// <summary>
/// Has no behaviour; it serves only as a component on an object.
/// </summary>
public class hint_c : MonoBehaviour
{

    // Use this for initialization
    void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
}
