/*
 * Opening plays the door animation, spawns a copy of door_se and turns off the box collider until
 * col_f turns it back on.
 */
using UnityEngine;

public class DoorController : MonoBehaviour
{
    Animator anim;
    public GameObject door_se;
    GameObject soune_i;

    // Use this for initialization
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void col_f()
    {
        GetComponent<BoxCollider>().enabled = true;
    }

    public void OpenDoor()
    {
        anim.Play("d3_op");

        // The spawned copy is held only in soune_i, which each later open overwrites.
        soune_i = (GameObject)Instantiate(door_se);
        GetComponent<BoxCollider>().enabled = false;
    }
}
