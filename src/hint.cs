/*
 * Handles a press of a hint button. The first OnClick clones ok_true and sets hint_on on the
 * shared st_maneger. For objects named "hint_b" or "ngov_b" it records which button was pressed in
 * hint_f (0 or 1), shows an ad and calls get_ui.hint_toji2.
 */
using UnityEngine;

public class hint : MonoBehaviour  {

    public item_m item_m;
    private st_maneger st_maneger;

    /// <summary>
    /// One-shot guard: after the first click it stays true, so later clicks on this object do
    /// nothing.
    /// </summary>
    public bool ones;

    public get_ui get_ui;

    public hint_m hint_m;
   

    public game_over_re game_over_re;

    public GameObject ok_true;

    GameObject sound_i;
    private PlacementExample PlacementExample;

    // Use this for initialization
    void Start()
    {
        this.st_maneger = GameObject.Find("st_maneger").GetComponent<st_maneger>();
        this.PlacementExample = GameObject.Find("PlacementExample").GetComponent<PlacementExample>();
    }

    void OnClick()
    {
        if (ones == false)
        {
            sound_i = Instantiate(ok_true) as GameObject;

            ones = true;

            st_maneger.hint_on = 1;

            if (transform.name == "hint_b")
            {
                st_maneger.hint_f = 0;

                // hint_huriwake alternates between 0 and 1 on the shared st_maneger, so successive
                // presses from either button swap between the AppLovin interstitial and
                // PlacementExample.oshow_direct. Any other value shows no ad, but hint_toji2 still
                // runs.
                if (st_maneger.hint_huriwake == 0)
                {
                    st_maneger.hint_huriwake = 1;

                    AppLovin.ShowInterstitial();
                }
                else if (st_maneger.hint_huriwake == 1)
                {
                    st_maneger.hint_huriwake = 0;

                    this.PlacementExample.oshow_direct();
                }

                get_ui.hint_toji2();

            }
            else if (transform.name == "ngov_b")
            {
                st_maneger.hint_f = 1;

                if (st_maneger.hint_huriwake == 0)
                {
                    st_maneger.hint_huriwake = 1;

                    AppLovin.ShowInterstitial();
                }
                else if (st_maneger.hint_huriwake == 1)
                {
                    st_maneger.hint_huriwake = 0;

                    this.PlacementExample.oshow_direct();
                }

                get_ui.hint_toji2();

            }
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
