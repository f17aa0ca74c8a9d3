/*
 * Scatters a set of scene objects with random velocities after a delay. Start finds the st_maneger
 * and item_m objects and, by stage level st_lv, fills one array: the first twelve fields for level
 * 6, all eighteen for level 7. bakuhatu0 and bakuhatu1 run the same coroutine, on the 12-slot
 * array after 1.5 seconds or on the 18-slot array after 0.2 seconds. The coroutine turns this
 * object's collider off, makes each piece physical, pushes it, and passes it to its del_obj
 * component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class bakuha : MonoBehaviour
{
    public GameObject bakuha_obj00;
    public GameObject bakuha_obj01;
    public GameObject bakuha_obj02;
    public GameObject bakuha_obj03;
    public GameObject bakuha_obj04;
    public GameObject bakuha_obj05;
    public GameObject bakuha_obj06;
    public GameObject bakuha_obj07;
    public GameObject bakuha_obj08;
    public GameObject bakuha_obj09;
    public GameObject bakuha_obj10;
    public GameObject bakuha_obj11;
    public GameObject bakuha_obj12;
    public GameObject bakuha_obj13;
    public GameObject bakuha_obj14;
    public GameObject bakuha_obj15;
    public GameObject bakuha_obj16;
    public GameObject bakuha_obj17;
    /// <summary>
    /// Filled in Start only when st_lv is 6 and read by bakuhatu0; on other levels every slot stays
    /// null.
    /// </summary>
    private GameObject[] itemb = new GameObject[12];
    /// <summary>
    /// Filled in Start only when st_lv is 7, from all eighteen fields, and read by bakuhatu1.
    /// </summary>
    private GameObject[] itemb2 = new GameObject[18];
    private int kabe;
    private item_m item_m;
    private st_maneger st_maneger;


    // Start is called before the first frame update
    void Start()
    {
        st_maneger = GameObject.Find("st_maneger").GetComponent<st_maneger>();
        item_m = GameObject.Find("item_m").GetComponent<item_m>();
        if (st_maneger.st_lv == 6)
        {
            itemb[0] = bakuha_obj00;
            itemb[1] = bakuha_obj01;
            itemb[2] = bakuha_obj02;
            itemb[3] = bakuha_obj03;
            itemb[4] = bakuha_obj04;
            itemb[5] = bakuha_obj05;
            itemb[6] = bakuha_obj06;
            itemb[7] = bakuha_obj07;
            itemb[8] = bakuha_obj08;
            itemb[9] = bakuha_obj09;
            itemb[10] = bakuha_obj10;
            itemb[11] = bakuha_obj11;
        }
        else if (st_maneger.st_lv==7)
        {
            itemb2[0] = bakuha_obj00;
            itemb2[1] = bakuha_obj01;
            itemb2[2] = bakuha_obj02;
            itemb2[3] = bakuha_obj03;
            itemb2[4] = bakuha_obj04;
            itemb2[5] = bakuha_obj05;
            itemb2[6] = bakuha_obj06;
            itemb2[7] = bakuha_obj07;
            itemb2[8] = bakuha_obj08;
            itemb2[9] = bakuha_obj09;
            itemb2[10] = bakuha_obj10;
            itemb2[11] = bakuha_obj11;
            itemb2[12] = bakuha_obj12;
            itemb2[13] = bakuha_obj13;
            itemb2[14] = bakuha_obj14;
            itemb2[15] = bakuha_obj15;
            itemb2[16] = bakuha_obj16;
            itemb2[17] = bakuha_obj17;
        }

    }

    // Update is called once per frame
    void Update()
    {
    }
    public void bakuhatu0()
    {
        StartCoroutine(bakuhatu(itemb, 1.5f));
    }
    public void bakuhatu1()
    {
            StartCoroutine(bakuhatu(itemb2, 0.2f));
    }



    /// <summary>
    /// Waits time seconds, then handles every element; each one must be non-null and carry
    /// Collider, Rigidbody and del_obj components.
    /// </summary>
    IEnumerator bakuhatu(GameObject[] itemb_a,float time)
    {
        yield return new WaitForSeconds(time);

        this.GetComponent<Collider>().enabled = false;
        foreach (GameObject i in itemb_a)
        {
            // Integer Random.Range excludes its maximum, so x is -25 to 24, y is 10 to 29 and z is
            // 0 to 24; y is always positive, so every piece is pushed upward.
            int x = Random.Range(-25, 25);
            int y = Random.Range(10, 30);
            int z = Random.Range(0, 25);
            i.GetComponent<Collider>().enabled = true;
            i.GetComponent<Rigidbody>().isKinematic = false;
            // VelocityChange ignores mass: a roll of (3, 20, 5) adds exactly that velocity, in
            // units per second.
            i.GetComponent<Rigidbody>().AddForce(x, y, z, ForceMode.VelocityChange);
            del_obj del_obj = i.GetComponent<del_obj>();
            del_obj.danbol_bakuha(i);
        }
    }
}
