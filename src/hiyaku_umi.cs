using UnityEngine;

/// <summary>
/// Moves the camera to this object after a delay set per instance.
/// </summary>
public class hiyaku_umi : MonoBehaviour {

    private CameraMove CameraMove;

    /// <summary>
    /// Delay in seconds before the camera move.
    /// </summary>
    public float taiming;

    // Use this for initialization
    void Start()
    {
        this.CameraMove = GameObject.Find("Main Camera").GetComponent<CameraMove>();
        Invoke("hiyaku", taiming);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void hiyaku()
    {
        // Keeps the object's x and z, but fixes the camera target height at 1.45 whatever the
        // object's y is, with .5 as the second argument.
        this.CameraMove.hiyaku_u(new Vector3(transform.position.x, 1.45f, transform.position.z), .5f);
    }
}
