/*
 * Builds the room for the current stage. Start reads st_lv from the scene object named
 * "st_maneger" and calls one of st_1 to st_10. Each of those clones a fixed set of prefab fields
 * with Instantiate and moves each clone to a hard-coded world position. Levels outside 1 to 10
 * place nothing. The public methods snow_f, st5_jiji_y and tarai_umi add single objects later on
 * request; snow_f reads the st_maneger reference cached in Start, so it needs Start to have run
 * first.
 */
using UnityEngine;

public class haichi : MonoBehaviour
{
    /// <summary>
    /// Cached once in Start and read again by snow_f to test the stage number.
    /// </summary>
    private st_maneger st_maneger;

    /// <summary>
    /// Prefab templates cloned by the stage methods. Each clone's position is replaced right after
    /// creation, while its rotation and other settings come from the prefab. Several are reused
    /// across stages; for example, takara is placed in stages 2, 3, 4, 5, 6, 8 and 10.
    /// </summary>
    public GameObject bed;
    public GameObject magonote;
    public GameObject botton;
    /// <summary>
    /// Only tarai_umi clones this one; no stage method places it.
    /// </summary>
    public GameObject tarai;
    public GameObject takara;
    public GameObject kabe_e1;
    public GameObject kabe_e2;
    /// <summary>
    /// Only snow_f clones this one.
    /// </summary>
    public GameObject snow;
    public GameObject ohuro;
    public GameObject jiji;
    public GameObject pen_tate;
    public GameObject door;
    public GameObject book;
    public GameObject pen_tokei;
    public GameObject jiji_red;
    public GameObject jiji_blue;
    /// <summary>
    /// Only st5_jiji_y clones this one, after stage 5's initial layout is built.
    /// </summary>
    public GameObject jiji_green;
    public GameObject door2;
    public GameObject iro_sara;

    /// <summary>
    /// jiji_bk and danbol_l are placed in stages 6, 9 and 10, and hiyaku_eff in stages 7, 9 and 10.
    /// </summary>
    public GameObject jiji_bk;
    public GameObject jiji_head;
    public GameObject bakhatu_danboll;
    public GameObject sekihi;
    public GameObject masagi;
    public GameObject danbol_l;
    public GameObject danbol_l2;
    public GameObject st7_parts;
    public GameObject hiyaku_eff;
    public GameObject pen_daial;
    public GameObject deuzou_m;
    public GameObject yari_top;
    public GameObject kabe_kensa;
    public GameObject taihou;
    public GameObject pool;
    public GameObject ono_dai;
    public GameObject tv;
    public GameObject danbol_st8;
    public GameObject rocket;
    public GameObject kabe_st9;
    public GameObject tana;
    public GameObject dokan;
    public GameObject yari_st9;
    public GameObject pen_st9;
    public GameObject kinko;
    public GameObject kinko_hari;
    public GameObject dokan_all;

    /// <summary>
    /// Scratch reference overwritten by every Instantiate in this class; each method uses it only
    /// for the clone it has just made, so it carries no stage state.
    /// </summary>
    private GameObject obj_i;

    /// <summary>
    /// Used only by snow_f, and only on stage 3.
    /// </summary>
    public chara_koudou chara_koudou;

    // Use this for initialization
    void Start()
    {
        // The lookup is by exact object name, so the scene must contain an object named
        // "st_maneger" with this component when Start runs.
        this.st_maneger = GameObject.Find("st_maneger").GetComponent<st_maneger>();

        // Start runs once per component, so at most one stage layout is built. st_lv is read only
        // here, so a later change to it does not rebuild the room.
        if (st_maneger.st_lv == 1)
        {
            st_1();
        }
        else if (st_maneger.st_lv == 2)
        {
            st_2();
        }
        else if (st_maneger.st_lv == 3)
        {
            st_3();
        }
        else if (st_maneger.st_lv == 4)
        {
            st_4();
        }
        else if (st_maneger.st_lv == 5)
        {
            st_5();
        }
        else if (st_maneger.st_lv == 6)
        {
            st_6();
        }
        else if (st_maneger.st_lv == 7)
        {
            st_7();
        }
        else if (st_maneger.st_lv == 8)
        {
            st_8();
        }
        else if (st_maneger.st_lv == 9)
        {
            st_9();
        }
        else if (st_maneger.st_lv == 10)
        {
            st_10();
        }
    }

    /// <summary>
    /// Stage 10 layout. kinko and kinko_hari go to the same point (-5.76, 0, -2.26), so the two
    /// overlap, and kinko_hari is created last. hiyaku_eff is placed at height 3.79, while most
    /// objects here use y 0.
    /// </summary>
    void st_10()
    {
        obj_i = Instantiate(kinko) as GameObject;
        obj_i.transform.position = new Vector3(-5.76f, 0f, -2.26f);

        obj_i = Instantiate(dokan_all) as GameObject;
        obj_i.transform.position = new Vector3(0f, 0f, -1.71f);

        obj_i = Instantiate(danbol_l) as GameObject;
        obj_i.transform.position = new Vector3(.73f, .01f, -6.62f);

        obj_i = Instantiate(takara) as GameObject;
        obj_i.transform.position = new Vector3(-8.32f, 0f, -7.4f);

        obj_i = Instantiate(jiji_bk) as GameObject;
        obj_i.transform.position = new Vector3(-8.17f, 0f, -5.87f);

        obj_i = Instantiate(hiyaku_eff) as GameObject;
        obj_i.transform.position = new Vector3(2.15f, 3.79f, -3.9f);

        obj_i = Instantiate(kinko_hari) as GameObject;
        obj_i.transform.position = new Vector3(-5.76f, 0f, -2.26f);

    }

    /// <summary>
    /// Stage 1 layout: two objects, with magonote raised 0.03 on y.
    /// </summary>
    void st_1()
    {
        obj_i = Instantiate(bed) as GameObject;
        obj_i.transform.position = new Vector3(2.17f, 0f, -2.4f);

        obj_i = Instantiate(magonote) as GameObject;
        obj_i.transform.position = new Vector3(-3.19f, 0.03f, 1.44f);
    }


    /// <summary>
    /// Stage 2 layout. The two kabe_e pieces share z -5, at x 4.82 and -5.49, and takara is placed
    /// at y -0.15.
    /// </summary>
    void st_2()
    {
        obj_i = Instantiate(botton) as GameObject;
        obj_i.transform.position = new Vector3(0.7f, 0f, 0.2f);

        obj_i = Instantiate(takara) as GameObject;
        obj_i.transform.position = new Vector3(-6.3f, -0.15f, -3f);

        obj_i = Instantiate(kabe_e1) as GameObject;
        obj_i.transform.position = new Vector3(4.82f, 0f, -5f);

        obj_i = Instantiate(kabe_e2) as GameObject;
        obj_i.transform.position = new Vector3(-5.49f, 0f, -5f);

    }

    /// <summary>
    /// Stage 3 layout; snow_f can later add snow at (-2.76, 0, 0), which it does only on this
    /// stage.
    /// </summary>
    void st_3()
    {
        obj_i = Instantiate(ohuro) as GameObject;
        obj_i.transform.position = new Vector3(-2.04f, 0f, -1.38f);

        obj_i = Instantiate(pen_tate) as GameObject;
        obj_i.transform.position = new Vector3(4.44f, 0f, -3.19f);

        obj_i = Instantiate(takara) as GameObject;
        obj_i.transform.position = new Vector3(2.64f, 0f, -3.49f);

        obj_i = Instantiate(jiji) as GameObject;
        obj_i.transform.position = new Vector3(2.63f, 0f, -1.7f);

    }

    /// <summary>
    /// Stage 4 layout; all four objects use y 0 and lie between z -2.26 and -2.49.
    /// </summary>
    void st_4()
    {
        obj_i = Instantiate(door) as GameObject;
        obj_i.transform.position = new Vector3(3.68f, 0f, -2.49f);

        obj_i = Instantiate(book) as GameObject;
        obj_i.transform.position = new Vector3(-4.56f, 0f, -2.37f);

        obj_i = Instantiate(pen_tokei) as GameObject;
        obj_i.transform.position = new Vector3(-2.96f, 0f, -2.26f);

        obj_i = Instantiate(takara) as GameObject;
        obj_i.transform.position = new Vector3(-6.57f, 0f, -2.36f);
    }

    /// <summary>
    /// Stage 5 layout. jiji_red and jiji_blue share z -1.11, and st5_jiji_y can later add
    /// jiji_green at (-5.95, 0, -2.76).
    /// </summary>
    void st_5()
    {

        obj_i = Instantiate(door2) as GameObject;
        obj_i.transform.position = new Vector3(-5.94f, 0f, -2.21f);

        obj_i = Instantiate(magonote) as GameObject;
        obj_i.transform.position = new Vector3(-1.41f, 0.03f, -1.08f);


        obj_i = Instantiate(takara) as GameObject;
        obj_i.transform.position = new Vector3(5.01f, -0.15f, -1.63f);

        obj_i = Instantiate(iro_sara) as GameObject;
        obj_i.transform.position = new Vector3(2.83f, 0f, -1.788f);

        obj_i = Instantiate(jiji_red) as GameObject;
        obj_i.transform.position = new Vector3(-4.71f, 0f, -1.11f);

        obj_i = Instantiate(jiji_blue) as GameObject;
        obj_i.transform.position = new Vector3(-7.17f, 0f, -1.11f);
    }

    /// <summary>
    /// Stage 6 layout. masagi and danbol_l share x -5.37 and z -4.97, with danbol_l 0.01 higher;
    /// bakhatu_danboll uses the same x at height 0.95.
    /// </summary>
    void st_6()
    {
        obj_i = Instantiate(jiji_bk) as GameObject;
        obj_i.transform.position = new Vector3(5.2f, 0f, -2.23f);

        obj_i = Instantiate(jiji_head) as GameObject;
        obj_i.transform.position = new Vector3(1.15f, 0f, -4.26f);

        obj_i = Instantiate(bakhatu_danboll) as GameObject;
        obj_i.transform.position = new Vector3(-5.37f, 0.95f, -2.48f);

        obj_i = Instantiate(sekihi) as GameObject;
        obj_i.transform.position = new Vector3(2.8f, 0f, -3.28f);

        obj_i = Instantiate(masagi) as GameObject;
        obj_i.transform.position = new Vector3(-5.37f, 0f, -4.97f);

        obj_i = Instantiate(danbol_l) as GameObject;
        obj_i.transform.position = new Vector3(-5.37f, 0.01f, -4.97f);

        obj_i = Instantiate(takara) as GameObject;
        // The takara prefab must carry a BoxCollider, or GetComponent returns null and this line
        // throws. With the collider disabled, this clone takes part in no collisions or raycasts.
        obj_i.GetComponent<BoxCollider>().enabled = false;
        obj_i.transform.position = new Vector3(5.41f, 0f, -4.12f);
    }

    /// <summary>
    /// Stage 7 layout. st7_parts is placed at the origin, and danbol_l2 and deuzou_m share x -1.35
    /// and z -4.92, with danbol_l2 0.01 higher.
    /// </summary>
    void st_7()
    {
        obj_i = Instantiate(danbol_l2) as GameObject;
        obj_i.transform.position = new Vector3(-1.35f, 0.01f, -4.92f);

        obj_i = Instantiate(st7_parts) as GameObject;
        obj_i.transform.position = new Vector3(0, 0f, 0f);

        obj_i = Instantiate(hiyaku_eff) as GameObject;
        obj_i.transform.position = new Vector3(-7f, 0.12f, -3.9f);

        obj_i = Instantiate(pen_daial) as GameObject;
        obj_i.transform.position = new Vector3(4.22f, 1.361f, -7.165f);

        obj_i = Instantiate(deuzou_m) as GameObject;
        obj_i.transform.position = new Vector3(-1.35f, 0f, -4.92f);

        obj_i = Instantiate(yari_top) as GameObject;
        obj_i.transform.position = new Vector3(-4.35f, 1.25f, 0.393f);

        obj_i = Instantiate(kabe_kensa) as GameObject;
        obj_i.transform.position = new Vector3(-4.23f, -0.694f, 4.33f);

        obj_i = Instantiate(taihou) as GameObject;
        obj_i.transform.position = new Vector3(7.37f, 0f, -5.03f);

    }

    /// <summary>
    /// Stage 8 layout. takara at (5.61, 0, -4.95) and danbol_st8 at (5.49, 0.01, -4.92) sit almost
    /// on the same spot.
    /// </summary>
    void st_8()
    {

        obj_i = Instantiate(pool) as GameObject;
        obj_i.transform.position = new Vector3(2.45f, 0.33f, 0f);

        obj_i = Instantiate(ono_dai) as GameObject;
        obj_i.transform.position = new Vector3(-4.215f, 1.3f, -3.75f);

        obj_i = Instantiate(tv) as GameObject;
        obj_i.transform.position = new Vector3(-1.06f, 0f, -3.96f);

        obj_i = Instantiate(takara) as GameObject;
        obj_i.transform.position = new Vector3(5.61f, 0f, -4.95f);

        obj_i = Instantiate(danbol_st8) as GameObject;
        obj_i.transform.position = new Vector3(5.49f, 0.01f, -4.92f);
    }

    /// <summary>
    /// Stage 9 layout. dokan goes to the origin, and hiyaku_eff is placed above rocket, at y 4.74
    /// against rocket's 0.6. yari_st9 lands within a few thousandths of yari_top's stage 7
    /// position.
    /// </summary>
    void st_9()
    {
        obj_i = Instantiate(jiji_bk) as GameObject;
        obj_i.transform.position = new Vector3(-6.78f, 0f, -7.47f);

        obj_i = Instantiate(book) as GameObject;
        obj_i.transform.position = new Vector3(6.97f, 0f, -5.21f);
        // Both book and danbol_l need a BoxCollider on the cloned object, since the result of
        // GetComponent is used without a null check.
        obj_i.GetComponent<BoxCollider>().enabled = false;

        obj_i = Instantiate(danbol_l) as GameObject;
        obj_i.transform.position = new Vector3(7.04f, 0.01f, -4.97f);
        obj_i.GetComponent<BoxCollider>().enabled = false;

        obj_i = Instantiate(rocket) as GameObject;
        obj_i.transform.position = new Vector3(4.58f, 0.6f, -4.95f);

        obj_i = Instantiate(kabe_st9) as GameObject;
        obj_i.transform.position = new Vector3(-5.46f, -0.69453f, 4.33f);

        obj_i = Instantiate(tana) as GameObject;
        obj_i.transform.position = new Vector3(-3.31f, -0.024f, -3.16f);

        obj_i = Instantiate(dokan) as GameObject;
        obj_i.transform.position = new Vector3(0f, 0f, 0f);

        obj_i = Instantiate(yari_st9) as GameObject;
        obj_i.transform.position = new Vector3(-4.35f, 1.256872f, 0.3932392f);

        obj_i = Instantiate(pen_st9) as GameObject;
        obj_i.transform.position = new Vector3(7.07f, 1.51f, -2.59f);

        obj_i = Instantiate(hiyaku_eff) as GameObject;
        obj_i.transform.position = new Vector3(4.6f, 4.74f, -4.88f);
    }

    /// <summary>
    /// Creates a new snow clone on every call, whatever the stage. Only on stage 3 is it moved; on
    /// other stages it keeps the position Instantiate copied from the prefab.
    /// </summary>
    public void snow_f()
    {
        obj_i = Instantiate(snow) as GameObject;

        if (st_maneger.st_lv == 3)
        {
            obj_i.transform.position = new Vector3(-2.76f, 0f, 0f);

            // The position is read after it was set, so hint_oi receives (-2.76, 0, 0).
            this.chara_koudou.hint_oi(obj_i.transform.position);
        }
    }

    /// <summary>
    /// Each call adds another jiji_green at the same fixed point, so two calls leave two
    /// overlapping clones.
    /// </summary>
    public void st5_jiji_y()
    {
        obj_i = Instantiate(jiji_green) as GameObject;

        obj_i.transform.position = new Vector3(-5.95f, 0f, -2.76f);
    }

    /// <summary>
    /// Keeps the caller's x and z but forces y to 4; for example, pos (1.2, 0, -3) gives (1.2, 4,
    /// -3). Each call adds a new tarai.
    /// </summary>
    public void tarai_umi(Vector3 pos)
    {
        obj_i = Instantiate(tarai) as GameObject;
        obj_i.transform.position = new Vector3(pos.x, 4f, pos.z);
    }

    // Update is called once per frame
    void Update()
    {

    }

}
