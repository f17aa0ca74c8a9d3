/*
 * Reveals the hint for the current stage one second after h_on is called, by activating one of the
 * hint GameObjects. Stages 1 to 4 and 6 have a single hint. Stages 5, 7, 8, 9 and 10 step through
 * two or three hints using counters kept on item_m, so repeated requests show the next hint in
 * turn and then wrap around.
 */
using UnityEngine;

public class hint_m : MonoBehaviour {

    public GameObject hint1_1;
    public GameObject hint2_1;
    public GameObject hint3_1;
    public GameObject hint4_1;

    public GameObject hint5_1;
    public GameObject hint5_2;
    public GameObject hint6_1;

    public GameObject hint7_1;
    public GameObject hint7_2;
    public GameObject hint7_3;

    public GameObject hint8_1;
    public GameObject hint8_2;

    public GameObject hint9_1;
    public GameObject hint9_2;
    public GameObject hint9_3;

    public GameObject hint10_1;
    public GameObject hint10_2;
    public GameObject hint10_3;


    public item_m item_m;
    private st_maneger st_maneger;

    // Use this for initialization
    void Start ()
    {
        this.st_maneger = GameObject.Find("st_maneger").GetComponent<st_maneger>();
    }
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    public void h_on()
    {
        // Invoke finds h_on2 by its name string, so renaming h_on2 breaks this call. Two h_on
        // calls within the same second queue two runs and advance a cycling counter twice.
        Invoke("h_on2",1f);
    }

    /// <summary>
    /// This method only activates hints; it deactivates none.
    /// </summary>
    void h_on2()
    {
                //通常
        if (st_maneger.st_lv == 1)
        {
            hint1_1.SetActive(true);
        }
        else if (st_maneger.st_lv == 2)
        {
            hint2_1.SetActive(true);
        }
        else if (st_maneger.st_lv == 3)
        {
            hint3_1.SetActive(true);
        }
        else if (st_maneger.st_lv == 4)
        {
            hint4_1.SetActive(true);
        }
        else if (st_maneger.st_lv == 6)
        {
            hint6_1.SetActive(true);
        }

        // Each counter is read and advanced in one step. On stage 5, a counter of 0 shows hint5_1
        // and stores 1; a counter of 1 then shows hint5_2 and stores 0. A value outside the
        // handled range shows nothing for that stage.
        if (st_maneger.st_lv == 5 && item_m.hint5 == 0)
        {
            item_m.hint5 = 1;
            hint5_1.SetActive(true);
        }
        else if (st_maneger.st_lv == 5 && item_m.hint5 == 1)
        {
            item_m.hint5 = 0;
            hint5_2.SetActive(true);
        }

        // Stage 7 cycles through three hints: counters 0, 1 and 2 show hint7_1, hint7_2 and
        // hint7_3, so a fourth request shows hint7_1 again.
        if (st_maneger.st_lv == 7 && item_m.hint7 == 0)
        {
            item_m.hint7 = 1;
            hint7_1.SetActive(true);
        }
        else if (st_maneger.st_lv == 7 && item_m.hint7 == 1)
        {
            item_m.hint7 = 2;
            hint7_2.SetActive(true);
        }
         else if (st_maneger.st_lv == 7 && item_m.hint7 == 2)
        {
            item_m.hint7 = 0;
            hint7_3.SetActive(true);
        }

        if (st_maneger.st_lv == 8 && item_m.hint8 == 0)
        {
            item_m.hint8 = 1;
            hint8_1.SetActive(true);
        }
        else if (st_maneger.st_lv == 8 && item_m.hint8 == 1)
        {
            item_m.hint8 = 0;
            hint8_2.SetActive(true);
        }

        if (st_maneger.st_lv == 9 && item_m.hint9 == 0)
        {
            item_m.hint9 = 1;
            hint9_1.SetActive(true);
        }
        else if (st_maneger.st_lv == 9 && item_m.hint9 == 1)
        {
            item_m.hint9 = 2;
            hint9_2.SetActive(true);
        }
        else if (st_maneger.st_lv == 9 && item_m.hint9 == 2)
        {
            item_m.hint9 = 0;
            hint9_3.SetActive(true);
        }

        if (st_maneger.st_lv == 10 && item_m.hint10 == 0)
        {
            item_m.hint10 = 1;
            hint10_1.SetActive(true);
        }
        else if (st_maneger.st_lv == 10 && item_m.hint10 == 1)
        {
            item_m.hint10 = 2;
            hint10_2.SetActive(true);
        }
        else if (st_maneger.st_lv == 10 && item_m.hint10 == 2)
        {
            item_m.hint10 = 0;
            hint10_3.SetActive(true);
        }
        
    }
}
