/*
 * Turns a tap on a stage object into the player character's reaction. kidou receives the tapped
 * object, and zahyuou picks a standing spot and direction flags from the object's name and
 * st_maneger.st_lv. FixedUpdate then turns and walks the body, or a jiji when jiji_walk is set, in
 * phases keyed by CameraMove.tap_on. On arrival item_koudou calls item_get and then item_use,
 * which play the stage-specific outcome through animator bool pulses, Invoke timers and
 * coroutines. Many outcomes end in a reward camera shot through hiyaku_umidashi or a death through
 * shibou_matome. Fields such as item_o, tap_pos, the item_m locks and counters like dokan_ones and
 * st10_dai carry state from one tap to the next, so the order of taps decides which branch runs.
 */
using UnityEngine;
using System.Collections;

public class chara_koudou : MonoBehaviour {

	/// <summary>
	/// Shared phase switch. FixedUpdate reads tap_on each step: 1 turns toward tap_pos, 2 faces 0°,
	/// 3 faces 180°, 4 faces 240°, 5 faces 90°, and 0 does nothing. chara_oikake is the call used
	/// here to make the camera follow a point.
	/// </summary>
	public CameraMove CameraMove;
	/// <summary>
	/// Bone used as a camera-follow point, as the x the rocket is moved to in rocket_f, and as the
	/// pose that the spawned ragdoll copies in child_kaijyo.
	/// </summary>
	public GameObject hip;

	/// <summary>
	/// Current walk target. zahyuou sets it, and later steps (item_get, item_use, st9_dokan_*, and
	/// hiyaku_umidashi on stage 4) overwrite it to start a second leg or to place an effect.
	/// </summary>
	Vector3 tap_pos;
	/// <summary>
	/// Scratch distance reused by zahyuou, c_walk and FixedUpdate; its value has no meaning between
	/// calls.
	/// </summary>
	float dis_kyori;
	/// <summary>
	/// While true, FixedUpdate calls c_walk every step. walk_on and the st9_dokan_* helpers set it;
	/// arrival in c_walk and yari_hit clear it.
	/// </summary>
	bool walking_tra;
	/// <summary>
	/// Reloaded from this object at the start of every zahyuou. The stage 6 masagi branch points it
	/// at the jiji's Animator, so bool pulses sent before the next tap go to the jiji.
	/// </summary>
	Animator anim;
	public item_m item_m;
    /// <summary>
    /// Per-step displacement for the current trip, computed once per trip in c_walk and added
    /// unchanged every step.
    /// </summary>
    Vector3 _move;
    /// <summary>
    /// False means the next c_walk step must compute a new _move; c_walk and yari_hit reset it so
    /// the next trip starts fresh.
    /// </summary>
    bool idou_one;
    GameObject item_o;
    st_maneger st_maneger;
	Vector3 eff_pos;

	public GameObject eff_z_o;
	public GameObject eff_tame;
	public GameObject magonote;
	public GameObject magic_hand;
	public GameObject dainamai;
	public GameObject hit_eff;

	public GameObject h_ui;
	public GameObject h_uim;
	public GameObject st6_hint;

    public GameObject d_atama;
    public GameObject helmet;
    public GameObject dori_helmet;


	public GameObject MainCam_pos;

    public GameObject megane;
    public GameObject hushigi;

    public GameObject ax_g;
    public GameObject ax_s;
    public GameObject ax_n;

    public GameObject baketu;
    public GameObject ba_hammer;
    public GameObject rope;
    public GameObject glove_r;
    public GameObject glove_l;
    public GameObject kama_r0;
    public GameObject kama_l0;
    public GameObject kama_r1;
    public GameObject kama_l1;

    int h_ui_n;
    public Material mat1;
    public Material mat2;

	GameObject hit_eff_i;

	CloseEffect eff_z;

	public haichi haichi;

	bool hit;
	/// <summary>
	/// Set by shibou_matome and tarai_u_st6; while true FixedUpdate keeps the camera on this
	/// object.
	/// </summary>
	bool shibou_f;

	public bool k_hint;
	bool walk;
	/// <summary>
	/// True when the character stood on the higher-x side of the tub on the first ohuro tap; it
	/// picks the _l or _r bath animations for both entering and leaving.
	/// </summary>
	bool r_l_pos;
	/// <summary>
	/// True from st3_ohuro until ohuro_fal. While true, a tap on the tub plays the exit outcome
	/// instead of walking, the dispatch at the end of zahyuou skips every movement case, and
	/// FixedUpdate keeps the camera on the hips.
	/// </summary>
	bool ohuro_f;

	/// <summary>
	/// When set before arrival, c_walk picks tap_on 3 so the body turns to 180° before acting;
	/// item_naname and pool_b are checked after it in c_walk and override it.
	/// </summary>
	public bool jiji_b;
	/// <summary>
	/// When set before arrival, c_walk picks tap_on 4 so the body turns to 240°; item_use clears it
	/// after the dynamite is used.
	/// </summary>
	bool item_naname;
	public bool jiji_end;

	/// <summary>
	/// Camera pan state for hint_oi: 0 idle, 1 panning toward hint_pos in FixedUpdate, 2 finished
	/// and locks released.
	/// </summary>
	public int hint_oikake;

	public bool quest_seikou;

	Vector3 hint_pos;
	bool door_f;

	/// <summary>
	/// Guards one-shot panels and pickups. This class only ever sets it to true, so each guarded
	/// branch runs once unless another component clears the public field.
	/// </summary>
	public bool item_ui;

	jiji jiji;
	bool jiji_walk;
	bool jiji_seikou;

	public GameObject bakuha_eff;
	public GameObject taihou_eff;
	public GameObject hammer_eff;
	GameObject bakuha_eff_i;

	/// <summary>
	/// st7_takara_ones makes the second walk leg toward the hiyaku effect happen once.
	/// st7_taihou_ones, set when the cannon fires, blocks both the taihou tap branch and the
	/// walking case of the zahyuou dispatch.
	/// </summary>
	bool st7_takara_ones;
	bool st7_taihou;
	bool st7_taihou_item_rock;
	bool st7_taihou_ones;

	public GameObject baba_taihou;
	GameObject baba_taihou_i;

	/// <summary>
	/// When true, the body turns to 90° on arrival (tap_on 5), and a tap already within 0.3 of its
	/// spot turns first instead of acting at once.
	/// </summary>
	bool pool_b;
	/// <summary>
	/// Makes the stage 8 jiji touch (head or either arm) count only once.
	/// </summary>
	bool jiji_st8_tuch;

	/// <summary>
	/// Pipe-trip stage shared by stages 9 and 10. item_use moves it through 0, 1, 2 and 3 and back
	/// to 0, and zahyuou reads it to decide whether a tap starts a trip, continues one or walks
	/// into the yarioya trap.
	/// </summary>
	int dokan_ones;
	/// <summary>
	/// Correct pipe on stage 9: 1 is dokan_b, 2 dokan_g, 3 dokan_r and 4 dokan_y. Any other value
	/// makes every coloured pipe count as wrong.
	/// </summary>
	public int dokan_seikai;
	GameObject s_dokan;

	bool rocket_trans;
	public bool baketu_in;
	bool dokan_h_in;

	bool kinoko_oikake;
	/// <summary>
	/// Stage 10 jiji walk leg: 1 after the jiji tap, 2 after the first arrival, when item_use sends
	/// the character on to jiji10_pos.
	/// </summary>
	int jiji10_idou;
	Vector3 jiji10_pos;
	Vector3 dokan10_pos;
	bool dokan10_oikake;
	bool dokan10_oikake2;
	/// <summary>
	/// Camera target while riding the mushroom, rebuilt each step from item_o's position 2 units
	/// lower.
	/// </summary>
	Vector3 kinoko10_pos;
	takara takara;
	public bool dokan10_danbol;
	/// <summary>
	/// Counts calls to st10_dokan_anim_rgb; when it reaches 3, dokan_h's opening animation plays.
	/// </summary>
	int dokan10_h_s;
	/// <summary>
	/// Big mushroom step on stage 10: 0 untouched, 1 walking to it, 2 standing on it, 3 climbed
	/// down, 4 and 5 the second approach, after which it returns to 2.
	/// </summary>
	public int st10_dai;
	/// <summary>
	/// Stage 10 detour state: 0 none, 1 a detour via the jiji or the treasure has started, 2 on its
	/// second leg, 3 finished, which most branches treat like 0.
	/// </summary>
	public int st10takara_ones;
	public int st10dokan_h_ones;

	//音楽
	public GameObject point_se;
	public GameObject tame_se;
	public GameObject cut_se;
	public GameObject cut_se2;
	public GameObject st_voi1;
	public GameObject st_voi2;
	public GameObject st_voi3;
	public GameObject st_voi4;
	public GameObject botton_se_t;
	public GameObject tarai_se;
	public GameObject damege_se;
	public GameObject ohuro_se;
	public GameObject ji_warai_se;
	public GameObject dokan_se;
	public GameObject kinoko_se;
	public GameObject jijidokan_se;

	int ran_voice;

	GameObject sound_i;
	GameObject tame_se_i;
	GameObject st_voic_i;
	GameObject voi_i;

	public game_over game_over;
	public config config;

	public bool rocket_ff;

	/// <summary>
	/// Starts at 30, but c_walk sets it to 110 before its only use, so each trip is split into the
	/// number of steps given by that value.
	/// </summary>
	float _MAX_FRAME = 30.0f; //テーブルの分割数 (テストで変更可能)

	// Use this for initialization
	void Start () {
		// st_maneger is looked up by name here and zahyuou reads st_lv from it on every tap, so
		// GetComponent would throw if no object of that name exists at scene start.
		quest_seikou = false;
		st_maneger = GameObject.Find ("st_maneger").GetComponent<st_maneger> ();
        eff_z = eff_z_o.GetComponent<CloseEffect>();
        def_atama();

		// The opening voice line is delayed 0.7 s by st_v.
		StartCoroutine(st_v (0.7f));
	}

	IEnumerator st_v(float time)
	{
		yield return new WaitForSeconds (time);
		// Random.Range with int arguments excludes the upper bound, so the roll is 0 to 199.
		// Values 0 to 100 (101 of them) pick st_voi1 and 101 to 199 (99 of them) pick st_voi2.
		ran_voice = Random.Range (0, 200);
		if (ran_voice >= 0 && ran_voice <= 100) {
			st_voic_i = Instantiate (st_voi1);
		} else if (ran_voice > 100 && ran_voice <= 200) {
			st_voic_i = Instantiate (st_voi2);
		}
	}

	/// <summary>
	/// Swaps the material on ob's Renderer; used to switch the stage 2 hint picture between mat1
	/// and mat2.
	/// </summary>
	void add_mat(GameObject ob, Material mat)
	{
		ob.GetComponent<Renderer> ().material = mat;
	}

    /// <summary>
    /// The headgear is three objects. def_atama and dori_hel_atama each leave exactly one visible,
    /// while hel_atama hides the head and shows helmet but leaves dori_helmet as it was.
    /// </summary>
    public void def_atama()
    {
        d_atama.SetActive(true);
        helmet.SetActive(false);
        dori_helmet.SetActive(false);
    }

    public void hel_atama()
    {
        d_atama.SetActive(false);
        helmet.SetActive(true);
    }

    public void dori_hel_atama()
    {
        d_atama.SetActive(false);
        helmet.SetActive(false);
        dori_helmet.SetActive(true);
    }

    public void mago_st()
    {
        magonote.SetActive(true);
    }

    public void mago_end()
    {
        magonote.SetActive(false);
    }

    /// <summary>
    /// ax_syurui 0, 1 and 2 each show a different axe model, and any other value shows none; ax_end
    /// hides all three, so it does not need to know which one is showing.
    /// </summary>
    public void ax_st()
    {
        if (item_m.ax_syurui == 0)
        {
            ax_g.SetActive(true);
        }
        else if (item_m.ax_syurui == 1)
        {
            ax_s.SetActive(true);
        }
        else if (item_m.ax_syurui == 2)
        {
            ax_n.SetActive(true);
        }
    }

    public void ax_end()
    {
        ax_g.SetActive(false);
        ax_s.SetActive(false);
        ax_n.SetActive(false);
    }

    public void baketu_st()
    {
        baketu.SetActive(true);
    }

    public void baketu_end()
    {
        baketu.SetActive(false);
    }

    /// <summary>
    /// Swaps the glasses model for the hushigi model; hushigi_end swaps them back.
    /// </summary>
    public void hushigi_st()
    {
        megane.SetActive(false);
        hushigi.SetActive(true);
    }

    public void hushigi_end()
    {
        megane.SetActive(true);
        hushigi.SetActive(false);

    }

	public void magic_st()
	{
		magic_hand.SetActive (true);
	}

	public void magic_end()
	{
		magic_hand.SetActive (false);
	}

	public void daina_st()
	{
		dainamai.SetActive (true);
	}

	/// <summary>
	/// Also unlocks the camera, which is why item_use calls it by Invoke one second into the blast
	/// animation.
	/// </summary>
	public void daina_end()
	{
		item_m.cam_rock = false;
		dainamai.SetActive (false);
	}

	public void han_st()
	{
		ba_hammer.SetActive (true);
	}

	public void han_end()
	{
		ba_hammer.SetActive (false);
	}

    public void rope_st()
    {
        rope.SetActive(true);
    }

    public void rope_end()
    {
        rope.SetActive(false);
    }

    public void glove_st()
    {
        glove_r.SetActive(true);
        glove_l.SetActive(true);
    }

    public void glove_end()
    {
        glove_r.SetActive(false);
        glove_l.SetActive(false);
    }

    public void kama_st()
    {
        kama_r0.SetActive(true);
        kama_l0.SetActive(true);
    }

    public void kama_end()
    {
        kama_r0.SetActive(false);
        kama_l0.SetActive(false);
    }

	void Update () {

	}

	/// <summary>
	/// Entry point for a tap. item_o keeps the tapped object for every later step, including
	/// item_get, item_use and the coroutines. button_rock stays raised until an outcome lowers it,
	/// for example through the final else of item_use or cam_kaijyo.
	/// </summary>
	public void kidou(GameObject item,Vector3 tap_p)
	{
		item_o = item;
		item_m.button_rock = true;
		zahyuou(item,tap_p);
	}

	/// <summary>
	/// Used by branches that open a hint or panel instead of walking. Clearing walk makes the
	/// dispatch at the end of zahyuou skip every movement case.
	/// </summary>
	public void obje_idou()
	{
		k_hint = true;
		walk = false;
		item_m.cam_rock = true;
	}

	/// <summary>
	/// Starts the camera pan that FixedUpdate runs while hint_oikake is 1; the pan ends when
	/// MainCam_pos is within 0.1 of hin_pos.
	/// </summary>
	public void hint_oi(Vector3 hin_pos)
	{
		hint_pos = hin_pos;
		obje_idou ();
		hint_oikake = 1;
	}

	/// <summary>
	/// Plays damege_se and destroys the running music object found as bgm1(Clone); also called at
	/// the start of yari_hit.
	/// </summary>
	void ohuro_se_f()
	{
		st_voic_i = Instantiate (damege_se);
		GameObject bgm_g = GameObject.Find ("bgm1(Clone)");
		Destroy (bgm_g);
	}

	/// <summary>
	/// Decides what a tap on item means for the current stage, sets tap_pos as the standing spot,
	/// and sets flags that later pick the facing direction (jiji_b=180°, item_naname=240°,
	/// pool_b=90°). The branches are checked in order, so a name matching an earlier prefix test on
	/// the same stage wins. For example, "book_stand" on stage 8 takes the "book" branch, as the
	/// "book_stand" branches are for stages 4 and 9 only. IndexOf(..)==0 is a prefix
	/// test, so "takara(Clone)" matches "takara".
	/// </summary>
	void zahyuou(GameObject item, Vector3 tap_p)
	{
		// Reloaded each tap because the stage 6 masagi branch may have left anim pointing at the
		// jiji's Animator.
		anim = GetComponent<Animator> (); 
		
		if (item.name.IndexOf ("bed_s") == 0 && st_maneger.st_lv == 1) {
			// The standing spot is 0.5 to the right of and 1.7 in front of the tap point; a tap at
			// (2, 0, -1) gives a target of (2.5, 0, 0.7).
			tap_p.x = tap_p.x + 0.5f;
			tap_p.z = tap_p.z + 1.7f;
			tap_pos = tap_p;
			walk = true;
			sound_i = Instantiate (point_se);

		} else if (item.name.IndexOf ("magonote") == 0 && st_maneger.st_lv == 1 && st_maneger.tuto == 2
			|| item.name.IndexOf ("magonote") == 0 && st_maneger.st_lv == 1 && st_maneger.tuto == 6
			|| item.name.IndexOf ("magonote") == 0 && st_maneger.st_lv == 5) {
			tap_pos = tap_p;
			walk = true;
			sound_i = Instantiate (point_se);
		} else if (item.name.IndexOf ("botton") == 0 && st_maneger.st_lv == 2) {
			// Stands 0.6 to the left of the button at the tap's own height, and locks the camera
			// for the tarai sequence that item_use starts.
			tap_p.x = tap_p.x - 0.6f;
			tap_p.z = tap_p.z;
			tap_pos = tap_p;
			walk = true;
			item_m.cam_rock = true;
			sound_i = Instantiate (point_se);
		} else if (item.name.IndexOf ("hin21") == 0 && st_maneger.st_lv == 2) {
			// The two stage 2 hint objects share one panel, h_ui, and differ only in the material
			// put on h_uim.
			add_mat (h_uim,mat1);
			h_ui.SetActive (true);
			obje_idou ();
			sound_i = Instantiate (point_se);
		} else if (item.name.IndexOf ("hin22") == 0 && st_maneger.st_lv == 2) {
			add_mat (h_uim,mat2);
			h_ui.SetActive (true);
			obje_idou ();
			sound_i = Instantiate (point_se);
		} else if (item.name.IndexOf ("takara") == 0 && st_maneger.st_lv == 2
			|| item.name.IndexOf ("takara") == 0 && st_maneger.st_lv == 3
			|| item.name.IndexOf ("takara") == 0 && st_maneger.st_lv == 4
			|| item.name.IndexOf ("takara") == 0 && st_maneger.st_lv == 5
			|| item.name.IndexOf ("takara") == 0 && st_maneger.st_lv == 6
			|| item.name.IndexOf ("takara") == 0 && st_maneger.st_lv == 8) {
			// Treasure on the listed stages: stand 1.7 in front of the tap point at floor height.
			// On arrival item_get picks the reward by stage.
			tap_p.y = 0f;
			tap_p.z = tap_p.z + 1.7f;
			tap_pos = tap_p;
			walk = true;
			sound_i = Instantiate (point_se);
		} else if (item.name.IndexOf ("ohuro") == 0 && ohuro_f == false) {
			// First tub tap, with no stage check. The character goes to whichever side it is
			// already on, 1.1 out from the tap point. Example: character at x 2, tap at x 0, so it
			// stands at x 1.1 and r_l_pos becomes true.
			if (transform.position.x > tap_p.x) {
				tap_p.x = tap_p.x + 1.1f;
				tap_p.z = tap_p.z;
				tap_p.y = 0f;
				tap_pos = tap_p;
				r_l_pos = true;
				walk = true;
				sound_i = Instantiate (point_se);
			} else {
				tap_p.x = tap_p.x - 1.1f;
				tap_p.z = tap_p.z;
				tap_p.y = 0f;
				tap_pos = tap_p;
				r_l_pos = false;
				walk = true;
				sound_i = Instantiate (point_se);
			}
		} else if (item.name.IndexOf ("ohuro") == 0 && ohuro_f == true) {
			if (quest_seikou == false) {
				item_m.cam_rock = true;
				item_m.button_rock = true;
				sound_i = Instantiate (ohuro_se);
				Invoke ("ohuro_se_f", 2f);
				if (r_l_pos == true) {
					anim.SetBool ("huro_l_end", true);
					ohuro ohuro = GameObject.Find ("ohuro(Clone)").GetComponent<ohuro> ();
					ohuro.ohu_eff_st ();
					StartCoroutine (anim_f_fal ("huro_l_end"));
					sound_i = Instantiate (point_se);
				} else {
					anim.SetBool ("huro_r_end", true);
					StartCoroutine (anim_f_fal ("huro_r_end"));
					sound_i = Instantiate (point_se);
				}
				Invoke ("shibou_matome", 2f);
			} else {
				sound_i = Instantiate (ohuro_se);
				Invoke ("ohuro_se_f", 2f);
				ohuro ohuro = GameObject.Find ("ohuro(Clone)").GetComponent<ohuro> ();
				item_m.cam_rock = true;
				item_m.button_rock = true;
				if (r_l_pos == true) {
					anim.SetBool ("huro_l_end2", true);
					sound_i = Instantiate (point_se);
					ohuro.ohu_eff_st ();
					StartCoroutine (anim_f_fal ("huro_l_end2"));
				} else {
					anim.SetBool ("huro_r_end2", true);
					StartCoroutine (anim_f_fal ("huro_r_end2"));
					sound_i = Instantiate (point_se);
				}
				Invoke ("ohuro_fal", 3f);
				ohuro.hiyaku_f ();
				StartCoroutine (hiyaku_umidashi (3.5f));
			}
		//ステージ３の事務所
		} else if (item.name.IndexOf ("jiji01") == 0 && st_maneger.st_lv == 3 ) {
			tap_p.x = tap_p.x;
			tap_p.z = tap_p.z + 1.0f;
			tap_pos = tap_p;
			walk = true;
			item_m.cam_rock = true;
			sound_i = Instantiate (point_se);

			// With item1 at 0 or 1 the character turns to face the jiji (180°) before acting; with
			// item1 at 2 it keeps the default facing for the cut.
			if (item_m.item1 == 0 || item_m.item1 == 1) {
				jiji_b = true;
			}
			//ステージ３、５銀行
		} else if (item.name.IndexOf ("jiji01") == 0 && st_maneger.st_lv == 5) {
			tap_p.x = tap_p.x;
			tap_p.z = tap_p.z + 1.0f;
			tap_pos = tap_p;
			walk = true;
			item_m.cam_rock = true;
			sound_i = Instantiate (point_se);

			if (item_m.item1 != 0 && item_m.item1 == 1) {
				//ネジは拾ったか
			}

		} else if (item.name.IndexOf ("jiji01") == 0 && st_maneger.st_lv == 6) {
			tap_p.x = tap_p.x;
			tap_p.z = tap_p.z + 1.0f;
			tap_pos = tap_p;
			walk = true;
			item_m.cam_rock = true;
			sound_i = Instantiate (point_se);

			if (item_m.item1 == 0 || item_m.item1 == 1) {
				jiji_b = true;
			} else if (item_m.item1 == 2) {
				jiji_b = true;
				tap_p.z = tap_p.z + 2.0f;
				tap_pos = tap_p;
			}
		} else if (item.name.IndexOf ("pen_tate") == 0 && st_maneger.st_lv == 3) {
			// The stand plays its own action, and item_o is switched to magonote2(Clone), so the
			// magonote_get started here deletes that object after 1.5 s and not the stand.
			pen_tate pen_tate = item.GetComponent<pen_tate> ();
			pen_tate.pen_kidou ();
			item_o = GameObject.Find ("magonote2(Clone)");
			sound_i = Instantiate (point_se);
			StartCoroutine (magonote_get (1, 1.5f));
		} else if (item.name.IndexOf ("pen_tokei") == 0 && st_maneger.st_lv == 4) {
			pen_tokei pen_tokei = item.GetComponent<pen_tokei> ();
			pen_tokei.start_tokei ();
			sound_i = Instantiate (point_se);
		} else if (item.name.IndexOf ("book_stand") == 0 && st_maneger.st_lv == 4) {
			// Opens the stage 4 book panel once and locks both the camera and the config menu.
			if (item_ui == false) {
				item_ui = true;
				item_m.cam_rock = true;
				item_m.st4_hon.SetActive (true);
				config.conf_lock = true;
				sound_i = Instantiate (point_se);
			}
		} else if (item.name.IndexOf ("door") == 0 && door_f == false && st_maneger.st_lv == 4) {
			// door_f makes the first door tap the only one that walks. z is set to a fixed 0.5
			// rather than offset from the tap, and the body will face 180° on arrival.
			door_f = true;
			tap_p.x = tap_p.x - 0.5f;
			tap_p.y = 0f;
			tap_p.z = 0.5f;
			tap_pos = tap_p;
			walk = true;
			jiji_b = true;
			door door = GameObject.Find ("door(Clone)").GetComponent<door> ();
			door.d_col_f ();
			sound_i = Instantiate (point_se);
			item_m.cam_rock = true;
		} else if (item.name.IndexOf ("irosara_stand") == 0 && st_maneger.st_lv == 5) {
			// Unlike the other panel branches, this one lowers the button lock raised in kidou.
			if (item_ui == false) {
				item_ui = true;
				item_m.button_rock = false;
				item_m.cam_rock = true;
				item_m.st5_iro.SetActive (true);
				config.conf_lock = true;
				sound_i = Instantiate (point_se);
			}
		} else if (item.name == "a1" && st_maneger.st_lv == 5) {
			if (item_ui == false) {
				item_ui = true;
				Destroy (item);
				item_m.pats1 ();
				sound_i = Instantiate (point_se);
			}
		} else if (item.name == "a2" && st_maneger.st_lv == 5) {
			if (item_ui == false) {
				item_ui = true;
				Destroy (item);
				item_m.pats2 ();
				sound_i = Instantiate (point_se);
			}
		} else if (item.name == "a3" && st_maneger.st_lv == 5) {
			if (item_ui == false) {
				item_ui = true;
				Destroy (item);
				item_m.pats3 ();
				DoorController d3 = GameObject.Find ("d3").GetComponent<DoorController> ();
				d3.col_f ();
				sound_i = Instantiate (point_se);
			}
		} else if (item.name == "d3" && st_maneger.st_lv == 5) {
			sound_i = Instantiate (point_se);
			haichi.st5_jiji_y ();
			DoorController d3 = GameObject.Find ("d3").GetComponent<DoorController> ();
			d3.OpenDoor ();
		} else if (item.name.IndexOf ("sekihi") == 0 && st_maneger.st_lv == 6) {
			// Shows the stage 6 stone hint and locks the config menu; obje_idou keeps the
			// character in place.
			st6_hint.SetActive (true);
			config.conf_lock = true;
			obje_idou ();
			sound_i = Instantiate (point_se);
		} else if (item.name.IndexOf ("jiji_head") == 0 && st_maneger.st_lv == 6) {
			//クエスト後の家と同一
			tap_p.z = tap_p.z + 1.0f;
			sound_i = Instantiate (point_se);
			if (item_m.item2 == 2) {
				tap_p.x = tap_p.x - 0.8f;
			} else if (item_m.item2 == 0 || item_m.item2 == 1) {
				
				tap_p.x = tap_p.x - 0.8f;
			}
			tap_p.y = 0f;
			tap_pos = tap_p;
			item_m.cam_rock = true;
			walk = true;
		} else if (item.name.IndexOf ("dainamaito") == 0 && st_maneger.st_lv == 6
			|| item.name.IndexOf ("dainamaito") == 0 && st_maneger.st_lv == 9) {
			// Dynamite pickup on stages 6 and 9: stand 1.0 in front of it; on arrival item_get
			// runs magonote_get with number 6.
			tap_p.z = tap_p.z + 1.0f;
			tap_p.y = 0f;
			tap_pos = tap_p;
			walk = true;
			sound_i = Instantiate (point_se);
		} else if ((item.name.IndexOf ("danbol_l") == 0 && st_maneger.st_lv == 6) ) {
			if (item_ui == false) {
				item_m.cam_rock = true;
				item_ui = true;
				item_m.st6_n.SetActive (true);
				config.conf_lock = true;
				item_m.cam_rock = true;
				sound_i = Instantiate (point_se);
			}
		} else if (item.name.IndexOf ("masagi(Clone)") == 0 && st_maneger.st_lv == 6 && jiji_seikou == false) {
			tap_p.z = tap_p.z + 1.0f;
			tap_p.y = 0f;
			tap_pos = tap_p;
			CameraMove.tap_on = 1;
			item_o = GameObject.Find ("jiji01_bk(Clone)");
			anim = item_o.GetComponent<Animator> (); 
			Invoke ("walk_on", 1f);
			jiji_walk = true;
			GameObject takara_g = GameObject.Find ("takara(Clone)");
			takara_g.GetComponent<BoxCollider> ().enabled = true;
			sound_i = Instantiate (ji_warai_se);
			sound_i = Instantiate (point_se);
		} else if (item_o.name.IndexOf ("bakuha_danbol(Clone)") == 0 && st_maneger.st_lv == 6) {
			tap_p.z = tap_p.z + 1.0f;
			tap_p.y = 0f;
			tap_pos = tap_p;
			walk = true;
			sound_i = Instantiate (point_se);
			if (item_m.item1 == 2) {
				tap_p.x = tap_p.x + 0.5f;
				tap_pos = tap_p;
				item_naname = true;
				item_m.cam_rock = true;
			}


		} else if (item.name.IndexOf ("pen_daial") == 0 && st_maneger.st_lv == 7) {
			// Walks to 2 in front of the dial once; the dial panel itself opens in item_get on
			// arrival.
			if (item_ui == false) {
				item_ui = true;
				item_m.cam_rock = true;
				tap_p.z = tap_p.z + 2;
				tap_p.y = 0;
				tap_pos = tap_p;
				walk = true;
				sound_i = Instantiate (point_se);
			}
		} else if ((item.name.IndexOf ("danbol_l") == 0 && st_maneger.st_lv == 7) ) {
			if (item_ui == false) {
				item_ui = true;
				item_m.cam_rock = true;
				item_m.st7_daial.SetActive (true);
				config.conf_lock = true;
				sound_i = Instantiate (point_se);
			}
		} else if ((item.name.IndexOf ("deuzou_m") == 0 && st_maneger.st_lv == 7) ) {
			if (item_ui == false) {
				item_ui = true;
				item_m.cam_rock = true;
				item_m.st7_douzou.SetActive (true);
				config.conf_lock = true;
				sound_i = Instantiate (point_se);
			}
		} else if ((item.name.IndexOf ("taihou") == 0 && st_maneger.st_lv == 7 && st7_taihou_ones == false) ) {
			// Cannon: stand 1.1 to the right of and 0.5 behind the tap point. Example: a tap at
			// (0, 1, 0) gives (1.1, 0, -0.5).
			st7_taihou_item_rock = true;
			tap_p.x = tap_p.x + 1.1f;
			tap_p.z = tap_p.z - 0.5f;
			tap_p.y = 0f;
			tap_pos = tap_p;
			walk = true;
			sound_i = Instantiate (point_se);
		} 

		else if ((item.name.IndexOf ("hiyaku_eff") == 0 && st_maneger.st_lv == 7)) {
			// x and z are set to the character's own position, so the first arrival is
			// near-instant; item_get then points x at the effect for a second leg.
			tap_p.x = transform.position.x;
			tap_p.z = transform.position.z;
			tap_pos = tap_p;
			walk = true;
			sound_i = Instantiate (point_se);
		} 
		else if ((item.name.IndexOf ("ono_dai") == 0 && st_maneger.st_lv == 8) ) {
			tap_p.z = tap_p.z + 1.0f;
			tap_p.y = 0f;
			tap_pos = tap_p;
			walk = true;
			sound_i = Instantiate (point_se);
		} else if ((item.name.IndexOf ("tv") == 0 && st_maneger.st_lv == 8) ) {
			if (item_ui == false) {
				item_ui = true;
				item_m.cam_rock = true;
				item_m.st8_tv.SetActive (true);
				config.conf_lock = true;
				sound_i = Instantiate (point_se);
			}
		} else if ((item.name.IndexOf ("pool") == 0 && st_maneger.st_lv == 8)) {
			// Stands 2 to the left of the pool at the character's own height. With the axe (item1
			// 2), the body turns to 90° on arrival.
			tap_p.x = tap_p.x - 2.0f;
			tap_p.y = transform.position.y;
			tap_pos = tap_p;
			sound_i = Instantiate (point_se);
			if (item_m.item1 == 2) {
				pool_b = true;
			}


			walk = true;
		} else if (item.name.IndexOf ("jiji_head") == 0 && st_maneger.st_lv == 8 && jiji_st8_tuch == false) {
			// Touching the stage 8 jiji's head always fails.
			st8_jiji st8_jiji = GameObject.Find ("st8_jiji").GetComponent<st8_jiji> ();
			st8_jiji.ono_fail ();
			sound_i = Instantiate (point_se);
			jiji_st8_tuch = true;
		} else if (item.name.IndexOf ("jiji_r_arm") == 0 && st_maneger.st_lv == 8 && jiji_st8_tuch == false) {
			ono_dai ono_dai = GameObject.Find ("ono_dai(Clone)").GetComponent<ono_dai> ();
			st8_jiji st8_jiji = GameObject.Find ("st8_jiji").GetComponent<st8_jiji> ();
			jiji_st8_tuch = true;
			sound_i = Instantiate (point_se);

			// Right arm outcome table. With yokubou 1, ax_syurui 0 or 2 succeeds and 1 fails; with
			// yokubou 2, only 1 succeeds. Any other yokubou or ax_syurui gives no outcome but
			// still uses up the one touch.
			if (ono_dai.yokubou == 1) {
				if (item_m.ax_syurui == 0) {
					st8_jiji.ono_suc ();
				} else if (item_m.ax_syurui == 1) {
					st8_jiji.ono_fail ();
				} else if (item_m.ax_syurui == 2) {
					st8_jiji.ono_suc ();
				}
			} else if (ono_dai.yokubou == 2) {
				if (item_m.ax_syurui == 0) {
					st8_jiji.ono_fail ();
				} else if (item_m.ax_syurui == 1) {
					st8_jiji.ono_suc ();
				} else if (item_m.ax_syurui == 2) {
					st8_jiji.ono_fail ();
				}
			}
		} else if (item.name.IndexOf ("jiji_l_arm") == 0 && st_maneger.st_lv == 8 && jiji_st8_tuch == false) {
			ono_dai ono_dai = GameObject.Find ("ono_dai(Clone)").GetComponent<ono_dai> ();
			st8_jiji st8_jiji = GameObject.Find ("st8_jiji").GetComponent<st8_jiji> ();
			jiji_st8_tuch = true;
			sound_i = Instantiate (point_se);
			// The left arm is the exact mirror of the right: with yokubou 1 only ax_syurui 1
			// succeeds, and with yokubou 2, 0 and 2 succeed.
			if (ono_dai.yokubou == 1) {
				if (item_m.ax_syurui == 0) {
					st8_jiji.ono_fail ();
				} else if (item_m.ax_syurui == 1) {
					st8_jiji.ono_suc ();
				} else if (item_m.ax_syurui == 2) {
					st8_jiji.ono_fail ();
				}
			} else if (ono_dai.yokubou == 2) {
				if (item_m.ax_syurui == 0) {
					st8_jiji.ono_suc ();
				} else if (item_m.ax_syurui == 1) {
					st8_jiji.ono_fail ();
				} else if (item_m.ax_syurui == 2) {
					st8_jiji.ono_suc ();
				}
			}
		} else if (item.name.IndexOf ("book") == 0 && st_maneger.st_lv == 8) {
			// Opens the stage 8 book panel with no item_ui guard, so every tap reopens it.
			item_m.cam_rock = true;
			item_m.st8_hon.SetActive (true);
			config.conf_lock = true;
			sound_i = Instantiate (point_se);
		} else if (item.name.IndexOf ("jiji01") == 0 && st_maneger.st_lv == 9) {
			// If the character is on the higher-x side of the jiji, the yarioya collider is
			// enabled and the target becomes (-5, 0, 0), which leads into the spear trap handled
			// in OnTriggerEnter. Otherwise the target is 0.7 in front of dokan_bk.
			if (transform.position.x > item.transform.position.x ) {
				GameObject yario_y = GameObject.Find ("yarioya");
				yario_y.GetComponent<BoxCollider> ().enabled = true;

				tap_p.z = 0f;
				tap_p.y = 0f;
				tap_p.x = -5f;
				tap_pos = tap_p;
				walk = true;
				sound_i = Instantiate (point_se);
			} else {
				Vector3 open_d = GameObject.Find("dokan_bk").transform.position;
				tap_pos = open_d;
				tap_pos.z = tap_pos.z + 0.7f;
				walk = true;
				sound_i = Instantiate (point_se);
			}
		} else if (item.name.IndexOf ("dokan") == 0 && st_maneger.st_lv == 9) {
			// Stage 9 pipe taps. dokan_h or dokan_bk with dokan_ones 0 leads into the trap, and
			// with 2 it walks to 0.7 in front. A coloured pipe with 0 walks to 1.0 in front, and
			// with 1 it moves the yarioya to a set spot and leads into the trap.
			if (item.name == "dokan_h") {
				sound_i = Instantiate (point_se);
				if (dokan_ones == 0) {
					GameObject yario_y = GameObject.Find ("yarioya");
					yario_y.GetComponent<BoxCollider> ().enabled = true;
					tap_p.z = 0f;
					tap_p.y = 0f;
					tap_p.x = -5f;
					tap_pos = tap_p;
					walk = true;
				} else if (dokan_ones == 2) {
					tap_p.z = tap_p.z + 0.7f;
					tap_pos = tap_p;
					walk = true;
				}
			} 
			else if (item.name == "dokan_bk") {
				sound_i = Instantiate (point_se);
				if (dokan_ones == 0) {
					GameObject yario_y = GameObject.Find ("yarioya");
					yario_y.GetComponent<BoxCollider> ().enabled = true;
					tap_p.z = 0f;
					tap_p.y = 0f;
					tap_p.x = -5f;
					tap_pos = tap_p;
					walk = true;
				} else if (dokan_ones == 2) {
					tap_p.z = tap_p.z + 0.7f;
					tap_pos = tap_p;
					walk = true;
				}
			} else {
				sound_i = Instantiate (point_se);

				if (dokan_ones == 0) {
					tap_p.z = tap_p.z + 1.0f;
					tap_pos = tap_p;
					walk = true;
				} else if (dokan_ones == 1) {
					GameObject yario_y = GameObject.Find ("yarioya");
					yario_y.GetComponent<BoxCollider> ().enabled = true;
					yario_y.transform.position =new Vector3 (-5.94f, 1.256872f, 0.3932392f);
					tap_p.z = 0f;
					tap_p.y = 0f;
					tap_p.x = -5f;
					tap_pos = tap_p;
					walk = true;
				} 
			}
		

		} else if (item.name.IndexOf ("sekiyu") == 0 && st_maneger.st_lv == 9) {
			
		
			// Same side test as the stage 9 jiji. From the lower-x side the character stands 2 to
			// the left, and with item2 at 2 it turns to 90° before acting.
			if (transform.position.x > item.transform.position.x ) {
				sound_i = Instantiate (point_se);
				GameObject yario_y = GameObject.Find ("yarioya");
				yario_y.GetComponent<BoxCollider> ().enabled = true;

				tap_p.z = 0f;
				tap_p.y = 0f;
				tap_p.x = -5f;
				tap_pos = tap_p;
				walk = true;
			} else {
				sound_i = Instantiate (point_se);
				tap_p.x = tap_p.x - 2.0f;
				tap_p.y = transform.position.y;
				tap_pos = tap_p;
				if (item_m.item2 == 2) {
					pool_b = true;
				}


				walk = true;
			}

		}else if (item.name.IndexOf ("pen_tate_st9") == 0 && st_maneger.st_lv == 9) {
			//クエスト後の家と同一
			tap_p.z = tap_p.z + 1.0f;
			tap_p.y = 0f;
			tap_pos = tap_p;
			walk = true;
			sound_i = Instantiate (point_se);
			// With dynamite (item1 2) the spot shifts 0.5 to the right and the body faces 240°,
			// matching the stage 6 cardboard box branch.
			if (item_m.item1 == 2) {
				tap_p.x = tap_p.x + 0.5f;
				tap_pos = tap_p;
				item_naname = true;
				item_m.cam_rock = true;
			}


		
		}else if (item.name.IndexOf ("baketu") == 0 && st_maneger.st_lv == 9) {
			// Before any pipe trip the bucket tap leads into the spear trap; after one, the
			// character stands 0.2 to the left of it.
			if (dokan_ones == 0) {
				sound_i = Instantiate (point_se);
				GameObject yario_y = GameObject.Find ("yarioya");
				yario_y.GetComponent<BoxCollider> ().enabled = true;

				tap_p.z = 0f;
				tap_p.y = 0f;
				tap_p.x = -5f;
				tap_pos = tap_p;
				walk = true;
			} else {
				sound_i = Instantiate (point_se);
				tap_p.x = tap_p.x - 0.2f;
				tap_pos = tap_p;
				walk = true;
			}
		} else if ((item.name.IndexOf ("danbol_l") == 0 && st_maneger.st_lv == 9) ) {
			if (item_ui == false) {
				item_ui = true;
				sound_i = Instantiate (point_se);
				item_m.cam_rock = true;
				item_m.st9_n.SetActive (true);
				config.conf_lock = true;
			}
		} else if (item.name.IndexOf ("roket") == 0 && st_maneger.st_lv == 9) {
			// Rocket with no pipe trip under way. item3 0 opens the rocket panel, and item3 1 just
			// walks up. item3 2 sets jiji_b, then either walks up or, when already within 0.3,
			// sets rocket_ff so the dispatch below turns the body to 180° without walking.
			if (dokan_ones == 0) {
				if (item_m.item3 == 0) {
					if (item_ui == false) {
						item_ui = true;
						item_m.cam_rock = true;
						item_m.st9_rocket.SetActive (true);
						config.conf_lock = true;
						sound_i = Instantiate (point_se);
					}
				} else if (item_m.item3 == 2) {
					dis_kyori = Vector3.Distance (transform.position, tap_pos);
					if (dis_kyori <= 0.3f) {
						sound_i = Instantiate (point_se);
						rocket_ff = true;
						jiji_b = true;
					} else {
						sound_i = Instantiate (point_se);
						tap_p.z = tap_p.z + 1.0f;
						tap_p.y = 0f;
						tap_pos = tap_p;
						walk = true;
						jiji_b = true;
					}

				} else if (item_m.item3 == 1) {
					tap_p.z = tap_p.z + 1.0f;
					tap_p.y = 0f;
					tap_pos = tap_p;
					walk = true;
					sound_i = Instantiate (point_se);
				}

			} else {
				// Tapping the rocket during a pipe trip leads into the spear trap, the same as a
				// coloured pipe at dokan_ones 1.
				GameObject yario_y = GameObject.Find ("yarioya");
				yario_y.GetComponent<BoxCollider> ().enabled = true;
				yario_y.transform.position =new Vector3 (-5.94f, 1.256872f, 0.3932392f);
				tap_p.z = 0f;
				tap_p.y = 0f;
				tap_p.x = -5f;
				tap_pos = tap_p;
				walk = true;
				sound_i = Instantiate (point_se);
			}
		} else if (item.name.IndexOf ("st9tana") == 0 && st_maneger.st_lv == 9) {
			if (item_ui == false) {
				item_ui = true;
				item_m.cam_rock = true;
				item_m.st9_tana.SetActive (true);
				config.conf_lock = true;
				sound_i = Instantiate (point_se);
			}
		} else if (item.name.IndexOf ("book_stand") == 0 && st_maneger.st_lv == 9) {
			if (item_ui == false) {
				item_ui = true;
				item_m.cam_rock = true;
				item_m.st9_hon.SetActive (true);
				config.conf_lock = true;
				sound_i = Instantiate (point_se);
			}
		} else if (item.name.IndexOf ("daikinoko") == 0 && st_maneger.st_lv == 10) {
			// First approach (st10_dai 0): with no detour, walk 1.0 in front of the tap point;
			// after the dokan_h tap, walk to z 0 at the current x; during a jiji or treasure
			// detour, walk 1.0 forward at the current x. Each case sets st10_dai to 1.
			if(st10_dai == 0){
			sound_i = Instantiate (point_se);
				if (st10takara_ones == 0 || st10takara_ones == 3) {
					if (st10dokan_h_ones == 0) {
						st10takara_ones = 0;
						tap_p.z = tap_p.z + 1.0f;
						tap_p.y = 0f;
						tap_pos = tap_p;
						walk = true;
						st10_dai = 1;
					} else if (st10dokan_h_ones == 1) {
						tap_p.z = 0f;
						tap_p.x = transform.position.x;
						tap_p.y = 0f;
						tap_pos = tap_p;
						walk = true;
						st10_dai = 1;
					}
				}else if (st10takara_ones == 1) {
					tap_p.z = tap_p.z + 1.0f;
					tap_p.y = 0f;
					tap_p.x = transform.position.x;
					tap_pos = tap_p;
					walk = true;
					st10_dai = 1;
					
				}
			} else if (st10_dai == 3) {
				sound_i = Instantiate (point_se);
				tap_p.x = transform.position.x;
				tap_p.z = 0f;
				tap_p.y = 0f;
				tap_pos = tap_p;
				walk = true;
				st10_dai = 4;
			}

		} else if (item.name == "kino_top" && st_maneger.st_lv == 10) {
			// Only while standing on the mushroom (st10_dai 2). The collider is switched off so
			// triggers stop, the camera follows item_o through dokan10_oikake2, and kinoko_start
			// runs after 1.2 s.
			if (st10_dai == 2) {
				anim.SetBool ("kinoko_j", true);
				sound_i = Instantiate (point_se);
				config.conf_lock = true;
				StartCoroutine (anim_f_fal ("kinoko_j"));
				StartCoroutine (kinoko_start (item, 1.2f));
				transform.GetComponent<Collider> ().enabled = false;
				dokan10_oikake2 = true;
			}

		} else if (item.name.IndexOf ("danbol_l") == 0 && st_maneger.st_lv == 10) {
			
			// Stage 10 cardboard box: stand 2 to the left of it; item_use opens the st10_n2 panel
			// on arrival unless dokan10_danbol is set.
			tap_p.x = tap_p.x - 2f;
			tap_p.y = 0f;
			tap_pos = tap_p;
			walk = true;
			sound_i = Instantiate (point_se);


		

		} else if (item.name.IndexOf ("jiji01") == 0 && st_maneger.st_lv == 10) {
			// Starts the jiji detour: remember the tap point in jiji10_pos, walk along x at the
			// current z, and face 180°. item_use then sends the second leg to jiji10_pos.
			if (st10_dai == 0  || st10_dai == 3 ) {
					st10takara_ones = 1;
					jiji10_pos = tap_p;
					tap_p.x = tap_p.x;
					tap_p.y = 0f;
					tap_p.z = transform.position.z;
					tap_pos = tap_p;
					walk = true;
					item_m.cam_rock = true;
					jiji10_idou = 1;
					jiji_b = true;
					sound_i = Instantiate (point_se);



			}
		} else if (item.name == "dokan_y" && st_maneger.st_lv == 10) {
			sound_i = Instantiate (point_se);


			// With the hammer (item2 2) and no detour, stand 2 to the left and face 90°; without
			// it, stand 1 to the left. During a detour the target becomes z 0 at the current x.
			if (item_m.item2 == 2) {

				if (st10takara_ones == 0 || st10takara_ones == 3 ) {
					st10takara_ones = 0;
					dokan10_pos = tap_p;
					tap_p.x = tap_p.x - 2f;
					tap_p.y = transform.position.y;
					tap_pos = tap_p;
					pool_b = true;
				}else if (st10takara_ones == 1) {
					tap_pos.x = transform.position.x;
					tap_pos.y = transform.position.y;
					tap_pos.z = 0f;

				}

			} else if (item_m.item2 == 0 || item_m.item2 == 1) {
				if (st10takara_ones == 0 || st10takara_ones == 3 ) {
					dokan10_pos = tap_p;
					tap_p.x = tap_p.x - 1f;
					tap_p.y = transform.position.y;
					tap_pos = tap_p;
				} else if (st10takara_ones == 1) {
					tap_pos.x = transform.position.x;
					tap_pos.y = transform.position.y;
					tap_pos.z = 0f;

				}
			}
			walk = true;
			
		} else if ((item.name == "dokan_g" && st_maneger.st_lv == 10) ||
			(item.name == "dokan_r" && st_maneger.st_lv == 10) ||
			(item.name == "dokan_b" && st_maneger.st_lv == 10)) {
			// Coloured pipes: stand 2 in front at the character's height, and face 180° when
			// holding the hammer.
			dokan10_pos = tap_p;
			tap_p.z = tap_p.z + 2f;
			tap_p.y = transform.position.y;
			tap_pos = tap_p;
			item_m.cam_rock = true;

			if (item_m.item2 == 2) {
				jiji_b = true;

			} 
			sound_i = Instantiate (point_se);
			
			walk = true;
		} else if (item.name == "dokan_h" && st_maneger.st_lv == 10) {
			// Only starts a trip when dokan_ones is 0; otherwise the tap does nothing here.
			if (dokan_ones == 0) {
				st10dokan_h_ones = 1;
				tap_p.z = tap_p.z + 0.9f;
				tap_pos = tap_p;
				walk = true;
				sound_i = Instantiate (point_se);
			}

		} else if (item.name == "dokan_bk" && st_maneger.st_lv == 10) {
			sound_i = Instantiate (point_se);
			// With dokan_ones 2 the character walks in front of the pipe to enter it; otherwise it
			// stands 1 in front and faces 180°, which on arrival leads to the jiji attack in
			// item_use.
			if (dokan_ones == 2) {
				tap_p.z = tap_p.z + 0.9f;
				tap_pos = tap_p;
				walk = true;
			} else {

				
				jiji_b = true;

				dokan10_pos = tap_p;
				tap_p.z = tap_p.z + 1f;
				tap_p.y = transform.position.y;
				tap_pos = tap_p;
				walk = true;

			}

		} else if (item.name.IndexOf ("takara") == 0 && st_maneger.st_lv == 10) {
			sound_i = Instantiate (point_se);
			// With no detour the character walks to z 0 level with the chest; during one it walks
			// to 1.7 in front of the tap point. Both face 180° on arrival.
			if (st10takara_ones == 0 || st10takara_ones == 3) {
				tap_p.y = 0f;
				tap_p.z = 0;
				tap_p.x = item.transform.position.x;
				tap_pos = tap_p;
				jiji_b = true;
				walk = true;
			}else if (st10takara_ones == 1) {
				jiji_b = true;
				tap_p.y = 0f;
				tap_p.z = tap_p.z + 1.7f;
				tap_pos = tap_p;
				walk = true;
			}

		} 


		// Dispatch. Within 0.3 with no pool_b or rocket_ff, act at once. Farther away, set tap_on
		// 1 to turn for 1 s and then walk; this case ignores pool_b, which only sets the arrival
		// facing. Within 0.3 with pool_b, turn to 90° first. With rocket_ff, turn to 180°.
		// Example: a 2.0 target distance, so turn now and walk_on after 1 s.
		dis_kyori = Vector3.Distance (transform.position, tap_pos);
		if (dis_kyori <= 0.3 && walk == true && ohuro_f == false && pool_b == false && rocket_ff == false) {
			item_koudou ();
		} else if (dis_kyori > 0.3 && walk == true && ohuro_f == false && st7_taihou_ones == false && rocket_ff == false) {
			CameraMove.tap_on = 1;
			Invoke ("walk_on", 1.0f);
		} else if (dis_kyori <= 0.3 && walk == true && ohuro_f == false && pool_b == true && rocket_ff == false) {
			CameraMove.tap_on = 5;
		} else if (dis_kyori <= 0.3 && walk == true && ohuro_f == false && rocket_ff == true) {
			rocket_ff = false;
			jiji_walk = false;
			CameraMove.tap_on = 3;
		}
	}

	/// <summary>
	/// Mushroom ride result, run after the jump. The character is parented to the mushroom so it
	/// moves with it.
	/// </summary>
	IEnumerator kinoko_start(GameObject kino , float time)
	{
		yield return new WaitForSeconds(time);
		GameObject bgm_g = GameObject.Find ("bgm1(Clone)");
		Destroy (bgm_g);
		tame_se_i = Instantiate (kinoko_se);
		transform.parent = kino.transform;
		Animator ani_kino = kino.GetComponent<Animator> ();


		// Checked in order: rope (item3 2) wins and gives the reward after 6.5 s. Then gloves
		// (item4 2), then sickles (item5 2), then item3 0 or 1, each of which ends in yari_hit
		// after 2.5 s. The glove and sickle models are parented to the mushroom.
		if (item_m.item3 == 2) {
			rope_end ();
			kinoko_top kinoko_top = kino.GetComponent<kinoko_top> ();
			kinoko_top.tuna_v ();
			StartCoroutine(hiyaku_umidashi(6.5f));
			Invoke ("kino_se_end", 6.5f);
		} else if (item_m.item4 == 2) {
			glove_r.transform.parent = kino.transform;
			glove_l.transform.parent = kino.transform;
			StartCoroutine(yari_hit(2.5f));
			Invoke ("kinoko_shibou", 2.5f);
		} else if (item_m.item5 == 2) {
			kama_r0.transform.parent = kino.transform;
			kama_l0.transform.parent = kino.transform;
			StartCoroutine(yari_hit(2.5f));
			Invoke ("kinoko_shibou", 2.5f);
		} else if (item_m.item3 == 0 || item_m.item3 == 1) {
			
			StartCoroutine(yari_hit(2.5f));
			Invoke ("kinoko_shibou", 2.5f);
		}
		// Played on every path, including when no item case matched; the mushroom camera follow
		// stops after 6 s through kino_cam_fal.
		ani_kino.Play("kinoko_s");
		Invoke ("kino_cam_fal", 6f);
	}

	void kino_se_end()
	{
		
		// Stops the kinoko_se started in kinoko_start; in the rope case it is invoked 6.5 s after
		// the ride starts.
		Destroy(tame_se_i);
	}

	void kino_cam_fal()
	{
		dokan10_oikake2 = false;
	}

	void ohuro_fal()
	{
		ohuro_f = false;
	}


	void c_kaiten(GameObject body)
	{
		
		// Turns only around y: LookRotation toward tap_pos with x and z angles zeroed. Inside
		// FixedUpdate, Time.deltaTime is the fixed step, so with a 0.02 s step each call covers
		// 0.1 of the remaining angle.
		Vector3 relativePos = Quaternion.LookRotation(tap_pos - body.transform.position).eulerAngles;
		relativePos.x = 0;
		relativePos.z = 0;
		body.transform.rotation = Quaternion.Slerp(body.transform.rotation, Quaternion.Euler(relativePos), Time.deltaTime * 5.0f);

	}

	void c_walk(GameObject body)
	{
		// The camera is pulled toward the mover on every step of the walk.
		dis_kyori = Vector3.Distance (body.transform.position, tap_pos);
		CameraMove.chara_oikake (body.transform.position,0.5f);
		if (idou_one == false) {
			idou_one = true;
			_MAX_FRAME = 110.0f; //テーブルの分割数 (テストで変更可能)
			// Computed once per trip from the start point, tap_pos and _MAX_FRAME; because the
			// same _move is added every step, the path is a straight line at constant speed.
			_move = MoveAnime.GetDisplacement(new Vector3(body.transform.position.x,body.transform.position.y,body.transform.position.z), tap_pos, _MAX_FRAME);
		}
		// The arrival threshold is 0.1, tighter than the 0.3 used by the zahyuou dispatch. The
		// last gap is closed by a Lerp, and the facing phase is chosen here.
		if (dis_kyori < 0.1) {
			body.transform.position = Vector3.Lerp(body.transform.position, tap_pos,Time.deltaTime * 0.9f);

			walking_tra = false;
			idou_one = false;
			// The assignments run in order, so the last true flag wins. Example: jiji_b and pool_b
			// both true, so tap_on goes 3 and then 5, and the body turns to 90°.
			if (k_hint == false || jiji_b == false || pool_b == false) {
				CameraMove.tap_on = 2;
			}
			if (jiji_b == true) {
				CameraMove.tap_on = 3;
			}
			if(item_naname == true){
				CameraMove.tap_on = 4;
			}
			if (pool_b == true) {
				CameraMove.tap_on = 5;
			}
		} else if (dis_kyori > 0.1) {
			body.transform.position = body.transform.position + _move;

		}

	}

	/// <summary>
	/// Turns the body to face 0° and fires the action inside a small window either side of 0. Yaw
	/// reads as 355–360 or 0–3, so the window covers 355° to 3° with no hole.
	/// item_koudou resets tap_on to 0, so it fires once.
	/// </summary>
	void c_walk_end(GameObject body)
	{
		body.transform.rotation = Quaternion.Slerp (body.transform.rotation, Quaternion.Euler(Vector3.zero), Time.deltaTime * 5.0f);

		if (body.transform.eulerAngles.y > 355 ) {
			if (body.transform.eulerAngles.y < 360) {
				item_koudou ();
			}
		}
		if (body.transform.eulerAngles.y >= 0) {
			if (body.transform.eulerAngles.y < 3) {
				item_koudou ();
			}
		}

	}

	void c_item_koudou(GameObject body)
	{
		// Slerp with 0.1 per step never quite reaches 180°, so a ±2° window is used. Starting 90°
		// off, 90 × 0.9^n first drops below 2 at n = 37, about 0.74 s with a 0.02 s step.
		body.transform.rotation = Quaternion.Slerp (body.transform.rotation, Quaternion.Euler(new Vector3(0,180,0)), Time.deltaTime * 5.0f);
		if (body.transform.eulerAngles.y > 178) {
			if (body.transform.eulerAngles.y < 182) {
				item_koudou ();

			}
		}


	}

	void c_item_koudou2(GameObject body)
	{
		
		// Same approach as c_item_koudou, with a 240° target and a 238° to 242° window; it only
		// ever turns this object, never a jiji.
		body.transform.rotation = Quaternion.Slerp (body.transform.rotation, Quaternion.Euler(new Vector3(0,240,0)), Time.deltaTime * 5.0f);
		if (body.transform.eulerAngles.y > 238) {
			if (body.transform.eulerAngles.y < 242) {
				item_koudou ();

			}
		}


	}

	void c_item_koudou3(GameObject body)
	{
		
		// Same approach with a 90° target and an 88° to 92° window; used after pool_b arrivals.
		body.transform.rotation = Quaternion.Slerp (body.transform.rotation, Quaternion.Euler(new Vector3(0,90,0)), Time.deltaTime * 5.0f);
		if (body.transform.eulerAngles.y > 88) {
			if (body.transform.eulerAngles.y < 92) {
				item_koudou ();

			}
		}


	}

	void FixedUpdate()
	{
		// Pans the camera slowly toward the hint. When MainCam_pos is within 0.1 it releases the
		// locks, but on stage 8 the config lock is kept.
		if (hint_oikake == 1) {
			CameraMove.chara_oikake (hint_pos,0.02f);
			dis_kyori = Vector3.Distance (MainCam_pos.transform.position, hint_pos);
			if (dis_kyori < 0.1) {
				hint_oikake = 2;
				if (st_maneger.st_lv == 8) {
				} else {
					config.conf_lock = false;
				}
				item_m.button_rock = false;
				item_m.cam_rock = false;
			}
		}

		// Several follow flags can be true at once; each calls chara_oikake in this order within
		// the same step.
		if (dokan10_oikake) {
			CameraMove.chara_oikake (dokan10_pos,0.02f);
		}
		if (kinoko_oikake) {
			CameraMove.chara_oikake (hip.transform.position,0.02f);
		}
		if (dokan10_oikake2) {
			kinoko10_pos = item_o.transform.position;
			kinoko10_pos.y = kinoko10_pos.y - 2f;
			CameraMove.chara_oikake (kinoko10_pos,0.5f);
		}

		if (rocket_trans) {
			CameraMove.chara_oikake (transform.position,0.02f);
		}


		if (st7_taihou) {
			// The cannon and bath cases pass the hip's y as the z of the follow point.
			CameraMove.chara_oikake (new Vector3 (hip.transform.position.x,0f,hip.transform.position.y),0.5f);
		}
		if (shibou_f) {
			CameraMove.chara_oikake (transform.position,0.5f);
		}
		if (ohuro_f) {
			item_m.cam_p_rock = true;
			CameraMove.chara_oikake (new Vector3 (hip.transform.position.x,0f,hip.transform.position.y),0.5f);
		}

		// Exactly one facing phase runs per step. Walking below runs independently, so during
		// tap_on 1 the body keeps turning while it walks.
		if (CameraMove.tap_on == 1) {
			if(jiji_walk == true){
				c_kaiten (item_o);
			}else{
				c_kaiten (gameObject);
			}
		} else if (CameraMove.tap_on == 2) {
			if(jiji_walk == true){
				c_walk_end (item_o);
			}else{
				c_walk_end (gameObject);
			}
		} else if (CameraMove.tap_on == 3) {
			if(jiji_walk == true){
				c_item_koudou (item_o);
			}else{
				c_item_koudou (gameObject);
			}
		} else if (CameraMove.tap_on == 4) {
			c_item_koudou2 (gameObject);
		} else if (CameraMove.tap_on == 5) {
			c_item_koudou3	(gameObject);
		}


		if (walking_tra) {
			if(jiji_walk == true){
				c_walk (item_o);
			}else{
				c_walk (gameObject);
			}
		}
	}

	void item_koudou()
	{
		// fw is pulsed for 0.05 s. Resetting tap_on to 0 stops the facing phase, so the arrival
		// action runs once.
		anim.SetBool ("fw", true);
		Invoke ("fw_off", 0.05f); 
		CameraMove.tap_on = 0;
		item_get ();
	}

	void dokan_seo()
	{
		sound_i = Instantiate (dokan_se);
	}

	void item_get()
	{
		// Checked before anything else; the magonote prefix also matches magonote2(Clone), on any
		// stage.
		if (item_o.name.IndexOf ("magonote") == 0) {
			StartCoroutine (magonote_get(1 , 0f));
		} else if (item_o.name.IndexOf ("takara") == 0 && st_maneger.st_lv == 2) {
			// Treasure rewards on stages 2 to 5 run once, guarded by item_ui and item_m.t_seikou,
			// and then keep the character in place with obje_idou.
			if (item_ui == false && item_m.t_seikou == false) {
				item_ui = true;
				item_m.item2_meirei1 ();
				obje_idou ();
			}
		} else if (item_o.name.IndexOf ("takara") == 0 && st_maneger.st_lv == 3) {
			if (item_ui == false && item_m.t_seikou == false) {
				item_ui = true;
				item_m.item3_meirei1 ();
				obje_idou ();
			}
		} else if (item_o.name.IndexOf ("takara") == 0 && st_maneger.st_lv == 4) {
			if (item_ui == false && item_m.t_seikou == false) {
				item_ui = true;
				item_m.item4_meirei1 ();
				obje_idou ();
			}
		} else if (item_o.name.IndexOf ("takara") == 0 && st_maneger.st_lv == 5) {
			if (item_ui == false && item_m.t_seikou == false) {
				item_ui = true;
				sound_i = Instantiate (point_se);
				item_m.item5_meirei1 ();
				obje_idou ();
			}
		} else if (item_o.name.IndexOf ("dainamaito") == 0 && st_maneger.st_lv == 6
			|| item_o.name.IndexOf ("dainamaito") == 0 && st_maneger.st_lv == 9) {
			// The dynamite pickup is handed to item_m as number 6, and the object is deleted
			// through its del_obj.
			StartCoroutine (magonote_get(6,0f));
		} else if (item_o.name.IndexOf ("takara") == 0 && st_maneger.st_lv == 6) {
			if (item_ui == false) {
				item_ui = true;
				takara = GameObject.Find ("takara(Clone)").GetComponent<takara> ();
				takara.p_o_a ();
				item_m.item2_st6 ();
				obje_idou ();
			}
		} else if (item_o.name.IndexOf ("pen_daial") == 0 && st_maneger.st_lv == 7) {
			sound_i = Instantiate (point_se);

			// The dial panel opens on arrival with no item_ui check here; the tap branch in
			// zahyuou is the one guarded by item_ui.
			item_ui = true;
			item_m.cam_rock = true;
			item_m.st7_n.SetActive (true);
		} else if (item_o.name.IndexOf ("hiyaku_eff") == 0 && st_maneger.st_lv == 7 && st7_takara_ones == false ) {
			// First arrival only: re-aim x at the effect and walk again after 1 s. The next
			// arrival fails this branch and goes straight to item_use.
			st7_takara_ones = true;
			tap_pos.x = item_o.transform.position.x ;
			CameraMove.tap_on = 1;
			Invoke ("walk_on", 1.0f);
		} else if (item_o.name.IndexOf ("takara") == 0 && st_maneger.st_lv == 8) {
			item_m.cam_rock = true;
			item_m.st8_n.SetActive (true);
			sound_i = Instantiate (point_se);
		}  else if ((item_o.name.IndexOf ("baketu") == 0 && st_maneger.st_lv == 9)) {
			StartCoroutine (magonote_get(9,0f));
		}
		// Called after every item_get branch, so both may act on the same arrival; for an object
		// with no item_use case, the final else just lowers the button lock.
		item_use ();
	}


	/// <summary>
	/// Steps 0.4 back in z; invoked 1 s into the pipe-entry animation.
	/// </summary>
	void pos_setz()
	{
		Vector3 pos = transform.position;
		pos.z = pos.z - 0.4f;
		transform.position = pos;
	}

	//アイテム使用
	void item_use()
	{
		// Bed on stage 1 with item1 at 2 starts the cut sequence; with other item1 values it falls
		// through to the final else.
		if (item_o.name.IndexOf ("bed_s") == 0 && st_maneger.st_lv == 1 && item_m.item1 == 2) {
			st1_item1_m ();
		} else if ((item_o.name.IndexOf ("botton") == 0 && st_maneger.st_lv == 2)) {
			st2_tarai ();
		} else if (item_o.name.IndexOf ("ohuro") == 0 && st_maneger.st_lv == 3) {
			st3_ohuro ();
		} else if (item_o.name.IndexOf ("jiji01") == 0 && st_maneger.st_lv == 3 && jiji_end == false) {
			jiji_end = true;
			if (item_m.item1 == 0 || item_m.item1 == 1) {
				Invoke ("st3_jiji", 0.5f);
			} else if (item_m.item1 == 2) {
				st1_item1_m ();
			}
		} else if (item_o.name.IndexOf ("jiji01") == 0 && st_maneger.st_lv == 5 && jiji_end == false) {
			jiji_end = true;
			if (item_m.item1 == 0 || item_m.item1 == 1) {
				Invoke ("st3_jiji", 0.5f);
				//金庫の鍵は持っているか
			} else if (item_m.item1 == 2) {
				st1_item1_m ();
			}
		} else if (item_o.name.IndexOf ("jiji01") == 0 && st_maneger.st_lv == 6 && jiji_walk == false) {
			// Stage 6 jiji tapped directly. Without dynamite it attacks after 0.5 s. With
			// dynamite: daina_end at 1 s, the explosion effect at 1.5 s, and the attack at 1.8 s.
			if (item_m.item1 == 0 || item_m.item1 == 1) {
				Invoke ("st3_jiji", 0.5f);
			} else if (item_m.item1 == 2) {
				anim.SetBool ("bakuha", true);
				StartCoroutine (anim_f_fal ("bakuha"));
				Invoke ("daina_end", 1f);
				StartCoroutine (bakuhatu (item_o, 1.5f));
				Invoke ("st3_jiji", 1.8f);
			}
		} else if (item_o.name.IndexOf ("jiji01") == 0 && st_maneger.st_lv == 6 && jiji_walk == true) {
			// Arrival of the walking jiji (jiji_walk) on stage 6: the masagi animation plays on
			// the jiji, control returns to the player, and the treasure's collider is enabled.
			anim.SetBool ("masagi", true);
			StartCoroutine (anim_f_fal ("masagi"));
			jiji_walk = false;
			jiji_seikou = true;
			item_m.button_rock = false;
			GameObject takara_g = GameObject.Find ("takara(Clone)");
			takara_g.GetComponent<BoxCollider> ().enabled = true;
		} else if (item_o.name.IndexOf ("door") == 0 && st_maneger.st_lv == 4) {
			// door_1, door_2 and door_4 each open and then trigger the jiji attack after 1 s;
			// door_3 does the same without dynamite, but with it plays door3_h and the reward
			// shot.
			door door = GameObject.Find ("door(Clone)").GetComponent<door> ();
			if (item_o.name == "door_1") {
				door.door1 ();
				Invoke ("st3_jiji", 1f);
			} else if (item_o.name == "door_2") {
				door.door2 ();
				Invoke ("st3_jiji", 1f);
			} else if (item_o.name == "door_3") {
				if (item_m.item1 == 0 || item_m.item1 == 1) {
					door.door3 ();
					Invoke ("st3_jiji", 1f);
				} else if (item_m.item1 == 2) {
					door.door3_h ();
					StartCoroutine(hiyaku_umidashi(1.0f));
				}
			} else if (item_o.name == "door_4") {
				door.door4 ();
				Invoke ("st3_jiji", 1f);
			}
		} else if (item_o.name.IndexOf ("jiji_head") == 0 && st_maneger.st_lv == 6) {
			voi_i = Instantiate (st_voi4);
			// item2 2 plays the success animation and the reward after 2 s; item2 0 or 1 makes the
			// head bite and ends in shibou_matome after 4 s.
			if (item_m.item2 == 2) {
				anim.Play ("sekihi_seikou");
				StartCoroutine(hiyaku_umidashi(2f));
			} else if (item_m.item2 == 0 || item_m.item2 == 1) {
				anim.SetBool ("sekihi", true);
				StartCoroutine (anim_f_fal ("sekihi"));
				jiji_head jiji_head = item_o.GetComponent<jiji_head> ();
				jiji_head.kamu_on ();
				Invoke ("shibou_matome", 4f);
			}
		} else if (item_o.name.IndexOf ("bakuha_danbol(Clone)") == 0 && st_maneger.st_lv == 6) {
			// Uses up the dynamite: item1 drops to 1 and the bt1 item button is cancelled, so it
			// cannot be used again. The box explodes 1.5 s later.
			if (item_m.item1 == 2) {
				voi_i = Instantiate (st_voi4);
				item_naname = false;
				bakuha bakuha = item_o.GetComponent<bakuha> ();
				bakuha.bakuhatu0 ();
				anim.SetBool ("bakuha", true);
				StartCoroutine (anim_f_fal ("bakuha"));
				item_m.item1 = 1;
				item_b item_b1 = GameObject.Find ("bt1").GetComponent<item_b> ();
				item_b1.cansel ();
				item_m.button_rock = false;
				Invoke ("daina_end", 1f);
				StartCoroutine (bakuhatu (item_o, 1.5f));
			} else {
				item_m.button_rock = false;
			}
		} else if (item_o.name.IndexOf ("pen_tate_st9") == 0 && st_maneger.st_lv == 9) {
			if (item_m.item1 == 2) {
				item_naname = false;
				pen_tate_st9 pen_tate_st9 = item_o.GetComponent<pen_tate_st9> ();
				pen_tate_st9.pen_bakuha ();
				anim.SetBool ("bakuha", true);
				StartCoroutine (anim_f_fal ("bakuha"));
				item_m.item1 = 1;
				item_b item_b1 = GameObject.Find ("bt1").GetComponent<item_b> ();
				item_b1.cansel ();
				item_m.button_rock = false;
				Invoke ("daina_end", 1f);
				StartCoroutine (bakuhatu (item_o, 1.5f));
			} else {
				item_m.button_rock = false;
			}

		} else if (item_o.name.IndexOf ("taihou") == 0 && st_maneger.st_lv == 7) {
			// Cannon timeline after arrival: taihou_child at 1.5 s parents the character to the
			// cannon, the blast follows 1.5 s after that, and the ragdoll 0.2 s later, about 3.2 s
			// in total.
			voi_i = Instantiate (st_voi4);
			st7_taihou_ones = true;
			anim.SetBool ("taihou", true);
			StartCoroutine (anim_f_fal ("taihou"));
			Invoke ("taihou_child", 1.5f);
			st7_taihou = true;
			item_m.button_rock = true;
			item_m.cam_rock = true;

		} else if ((item_o.name.IndexOf ("ono_dai") == 0 && st_maneger.st_lv == 8) ) {
			sound_i = Instantiate (point_se);

			// Opens the axe stand panel on arrival.
			item_m.cam_rock = true;
			item_m.st8_ono.SetActive (true);
		} else if ((item_o.name.IndexOf ("pool") == 0 && st_maneger.st_lv == 8) ) {
			// With the axe, ax_end at 1 s, the pan to the pool's x, the axe throw at 1 s and the
			// jiji's entrance at 2 s. Without it, the lock is simply released.
			if (item_m.item1 == 2) {
				voi_i = Instantiate (st_voi4);
				pool_b = false;
				anim.SetBool ("bakuha", true);
				StartCoroutine (anim_f_fal ("bakuha"));
				Invoke ("ax_end", 1f);
				tap_pos.x = item_o.transform.position.x ;
				hint_oi ( tap_pos );
				Invoke ("st8_jiji_toujou", 2f);
				Invoke ("st8_ononage", 1f);
			} else {
				item_m.button_rock = false;
			}
		} else if (item_o.name.IndexOf ("dokan") == 0 && st_maneger.st_lv == 9) {
			// A coloured pipe is correct when its name matches dokan_seikai. On the first arrival
			// (dokan_ones 0) the character enters, and 2.5 s later st9_dokan_t walks it to
			// dokan_h. item_o still names this pipe, so that arrival comes back here with
			// dokan_ones 1.
			if ((item_o.name == "dokan_b" && dokan_seikai == 1) ||
			    (item_o.name == "dokan_g" && dokan_seikai == 2) ||
			    (item_o.name == "dokan_r" && dokan_seikai == 3) ||
			    (item_o.name == "dokan_y" && dokan_seikai == 4)) {
				if (dokan_ones == 0) {
					
					dokan_ones = 1;
					print ("d11");
					item_m.button_rock = true;
					item_m.cam_rock = true;
					sound_i = Instantiate (st_voi4);
					Invoke ("pos_setz", 1f);
					anim.SetBool ("dokan_st", true);
					StartCoroutine (anim_f_fal ("dokan_st"));
					Invoke ("st9_dokan_t", 2.5f);
					Invoke ("dokan_seo", 1.8f);
				} else if (dokan_ones == 1) {
					dokan_ones = 2;
					print ("d12");
					sound_i = Instantiate (dokan_se);
					item_m.button_rock = true;
					item_m.cam_rock = true;
					anim.SetBool ("dokan_rev", true);
					StartCoroutine (anim_f_fal ("dokan_rev"));
					Invoke ("cam_kaijyo", 3f);
				}




			} else if ((item_o.name == "dokan_b" && dokan_seikai != 1) ||
			           (item_o.name == "dokan_g" && dokan_seikai != 2) ||
			           (item_o.name == "dokan_r" && dokan_seikai != 3) ||
			           (item_o.name == "dokan_y" && dokan_seikai != 4)) {
				// Wrong pipe: the same entry, but st9_dokan_f walks the character to dokan_bk
				// instead.
				if (dokan_ones == 0) {
					
					sound_i = Instantiate (st_voi4);
					item_m.button_rock = true;
					item_m.cam_rock = true;
					dokan_ones = 1;
					Invoke ("pos_setz", 1f);
					anim.SetBool ("dokan_st", true);
					StartCoroutine (anim_f_fal ("dokan_st"));
					Invoke ("st9_dokan_f", 2.5f);
					Invoke ("dokan_seo", 1.8f);
				} else if (dokan_ones == 1) {
					sound_i = Instantiate (dokan_se);

					item_m.button_rock = true;
					item_m.cam_rock = true;
					dokan_ones = 2;

					anim.SetBool ("dokan_taiki", true);
					StartCoroutine (anim_f_fal ("dokan_taiki"));
					Invoke ("st3_jiji", 1f);






				}
			} else if (item_o.name == "dokan_h") {
				// dokan_h with dokan_ones 2 enters it, and st9_dokan_t2 brings the character out
				// at the correct coloured pipe. That arrival comes back with item_o still dokan_h
				// and dokan_ones 3, so it climbs out and resets to 0.
				if (dokan_ones == 2) {
					dokan_ones = 3;
					anim.SetBool ("dokan_st", true);
					StartCoroutine (anim_f_fal ("dokan_st"));
					item_m.button_rock = true;
					item_m.cam_rock = true;
					sound_i = Instantiate (st_voi4);
					if (dokan_seikai == 1 ) {
						s_dokan = GameObject.Find ("dokan_b");
					} else if (dokan_seikai == 2) {
						s_dokan = GameObject.Find ("dokan_g");
					} else if (dokan_seikai == 3 ) {
						s_dokan = GameObject.Find ("dokan_r");
					} else if (dokan_seikai == 4 ) {
						s_dokan = GameObject.Find ("dokan_y");
					}
					Invoke ("dokan_seo", 1.8f);
				StartCoroutine(st9_dokan_t2(s_dokan,2.5f));
				} else if (dokan_ones == 3) {
				dokan_ones = 0;
				sound_i = Instantiate (dokan_se);
					item_m.button_rock = true;
					item_m.cam_rock = true;
					sound_i = Instantiate (dokan_se);
				Invoke ("cam_kaijyo", 3f);
					anim.SetBool ("dokan_rev", true);
					StartCoroutine (anim_f_fal ("dokan_rev"));
				}
			} else if(item_o.name == "dokan_bk"){
				// Arriving at dokan_bk directly leads to the jiji attack.
				item_m.button_rock = true;
				item_m.cam_rock = true;
				dokan_ones = 2;

				anim.SetBool ("dokan_taiki", true);
				StartCoroutine (anim_f_fal ("dokan_taiki"));
				Invoke ("st3_jiji", 1f);




			}

		} else if (item_o.name.IndexOf ("jiji01") == 0 && st_maneger.st_lv == 9) {
			// The stage 9 jiji branch in zahyuou targets dokan_bk, so this arrival also ends in
			// the jiji attack.
			item_m.button_rock = true;
			item_m.cam_rock = true;
			dokan_ones = 2;

			anim.SetBool ("dokan_taiki", true);
			StartCoroutine (anim_f_fal ("dokan_taiki"));
			Invoke ("st3_jiji", 1f);
		} 
		else if (item_o.name.IndexOf ("roket") == 0 && st_maneger.st_lv == 9) {
			// With the bucket item (item3 2) and jiji_b set, the bucket is used and the second
			// rocket panel opens after 1 s; baketu_in then starts the launch through rocket_f.
			if (item_m.item3 == 2) {
				if (jiji_b == true) {
					anim.SetBool ("bakuha", true);
					StartCoroutine (anim_f_fal ("bakuha"));
					sound_i = Instantiate (st_voi4);
					Invoke ("baketu_end", 1f);
					Invoke ("st9_rocket_t", 1f);
					item_m.baketu_meirei2 ();
					item_m.button_rock = true;
					item_m.cam_rock = true;
				} 
			} else if (item_m.item3 == 1) {
				item_m.button_rock = false;
				item_m.cam_rock = false;
			}

			if (baketu_in == true) {
				rocket_f ();
			}
		} else if (item_o.name.IndexOf ("sekiyu") == 0 && st_maneger.st_lv == 9) {
			// With item2 at 2 the bucket is filled through baketu_meirei0; otherwise the lock is
			// released.
			if (item_m.item2 == 2) {
				pool_b = false;
				sound_i = Instantiate (st_voi4);
				anim.SetBool ("bakuha", true);
				StartCoroutine (anim_f_fal ("bakuha"));
				item_m.baketu_meirei0 ();
				tap_pos.x = item_o.transform.position.x;
				item_m.button_rock = true;
				item_m.cam_rock = true;
			} else {
				item_m.button_rock = false;
			}
		} else if (item_o.name.IndexOf ("daikinoko") == 0 && st_maneger.st_lv == 10) {
			// Arrival at the big mushroom. Without a detour the character climbs on, the camera
			// follows the hips for 5 s and st10_dai becomes 2. A pending dokan_h or treasure
			// detour first sends one more leg to 1 in front of the mushroom.
			if (st10_dai == 1) {
				transform.GetComponent<Collider>().enabled = false;
				if (st10takara_ones == 0) {
					if (st10dokan_h_ones == 0) {
						anim.SetBool ("kinoko_on", true);
						StartCoroutine (anim_f_fal ("kinoko_on"));
						item_m.button_rock = true;
						item_m.cam_rock = true;
						kinoko_oikake = true;
						Invoke ("kino_cam_kaijyo", 5f);
						Invoke ("cam_kaijyo", 5f);
						Invoke ("get_magonote_bk", 5f);
						st10_dai = 2;
					}else if (st10dokan_h_ones == 1) {
						st10dokan_h_ones = 2;
						tap_pos.x = item_o.transform.position.x;
						tap_pos.y = 0;
						tap_pos.z = item_o.transform.position.z + 1f;
						CameraMove.tap_on = 1;
						Invoke ("walk_on", 0f);
					}else if (st10dokan_h_ones == 2) {
						st10dokan_h_ones = 3;
						anim.SetBool ("kinoko_on", true);
						StartCoroutine (anim_f_fal ("kinoko_on"));
						item_m.button_rock = true;
						item_m.cam_rock = true;
						kinoko_oikake = true;
						Invoke ("kino_cam_kaijyo", 5f);
						Invoke ("cam_kaijyo", 5f);
						Invoke ("get_magonote_bk", 5f);
						st10_dai = 2;
					}
				} else if (st10takara_ones == 1) {
					st10takara_ones = 2;
					tap_pos.x = item_o.transform.position.x;
					tap_pos.y = 0;
					tap_pos.z = item_o.transform.position.z + 1f;
					CameraMove.tap_on = 1;
					Invoke ("walk_on", 0f);
				}else if (st10takara_ones == 2) {
					st10takara_ones = 3;
					anim.SetBool ("kinoko_on", true);
					StartCoroutine (anim_f_fal ("kinoko_on"));
					item_m.button_rock = true;
					item_m.cam_rock = true;
					kinoko_oikake = true;
					Invoke ("kino_cam_kaijyo", 5f);
					Invoke ("cam_kaijyo", 5f);
					Invoke ("get_magonote_bk", 5f);
					st10_dai = 2;
				}
			} else if (st10_dai == 2) {
				st10_dai = 3;
				transform.GetComponent<Collider>().enabled = true;
				st10dokan_h_ones = 0;
				anim.SetBool ("kinoko_rev", true);
				StartCoroutine (anim_f_fal ("kinoko_rev"));
				item_m.button_rock = true;
				item_m.cam_rock = true;
				rocket_trans = true;
				Invoke ("rk_cam_kaijyo", 5f);
				Invoke ("cam_kaijyo", 5f);
			} else if (st10_dai == 4) {
				st10_dai = 5;
				tap_pos.x = item_o.transform.position.x;
				tap_pos.y = 0;
				tap_pos.z = item_o.transform.position.z + 1f;
				CameraMove.tap_on = 1;
				Invoke ("walk_on", 0f);
			}else if (st10_dai == 5) {
				transform.GetComponent<Collider>().enabled = false;
				anim.SetBool ("kinoko_on", true);
				StartCoroutine (anim_f_fal ("kinoko_on"));
				item_m.button_rock = true;
				item_m.cam_rock = true;
				kinoko_oikake = true;
				Invoke ("kino_cam_kaijyo", 5f);
				Invoke ("cam_kaijyo", 5f);
				st10_dai = 2;
			}

		} else if (item_o.name == "jiji01_bk(Clone)" && st_maneger.st_lv == 10 && jiji_end == false) {
			// First arrival of the jiji detour walks on to 1 forward of the tapped jiji spot; the
			// second attacks, or starts the cut sequence when item1 is 2.
			if (jiji10_idou == 1) {
				jiji10_idou = 2;
				jiji10_pos.y = 0;
				jiji10_pos.z = jiji10_pos.z + 1f;
				tap_pos = jiji10_pos;
				item_m.cam_rock = true;
				jiji_b = false;
				CameraMove.tap_on = 1;
				Invoke ("walk_on", 0f);
			} else if (jiji10_idou == 2) {
				jiji_end = true;
				item_m.button_rock = true;
				item_m.cam_rock = true;
				if (item_m.item1 == 0 || item_m.item1 == 1) {
					Invoke ("st3_jiji", 0.5f);
				} else if (item_m.item1 == 2) {
					st1_item1_m ();
				}
			}
		} 
		else if (item_o.name == "dokan_y" && st_maneger.st_lv == 10) {
			if (item_m.item2 == 2) {
				// With the hammer and no detour, the pipe is smashed: st10_dokan_anim_s runs at
				// 1.9 s while the camera follows dokan10_pos. During a detour the character first
				// walks to 2 to the left of the pipe.
				if (st10takara_ones == 0) {
					item_m.button_rock = true;
					item_m.cam_rock = true;
					dokan10_oikake = true;
					pool_b = false;
					anim.SetBool ("hammer_on", true);
					StartCoroutine (anim_f_fal ("hammer_on"));
					Invoke ("st10_dokan_anim_s", 1.9f);
				}else if (st10takara_ones == 1) {
					st10takara_ones = 2;
					item_m.button_rock = true;
					item_m.cam_rock = true;
					dokan10_pos = item_o.transform.position;
					tap_pos.x = item_o.transform.position.x - 2f;
					tap_pos.y = transform.position.y;
					tap_pos.z = item_o.transform.position.z;
					pool_b = true;
					CameraMove.tap_on = 1;
					Invoke ("walk_on", 0f);
				}else if (st10takara_ones == 2) {
					item_m.button_rock = true;
					item_m.cam_rock = true;
					st10takara_ones = 3;
					dokan10_oikake = true;
					pool_b = false;
					anim.SetBool ("hammer_on", true);
					StartCoroutine (anim_f_fal ("hammer_on"));
					Invoke ("st10_dokan_anim_s", 1.9f);
				}
				
			} else if (item_m.item2 == 0 || item_m.item2 == 1) {
				item_m.button_rock = false;
				item_m.cam_rock = false;
				if (st10takara_ones == 1) {
					st10takara_ones = 2;
					dokan10_pos = item_o.transform.position;
					tap_pos.x = item_o.transform.position.x - 1f;
					tap_pos.y = transform.position.y;
					tap_pos.z = item_o.transform.position.z;
					CameraMove.tap_on = 1;
					Invoke ("walk_on", 0f);
				}else if (st10takara_ones == 2) {
					st10takara_ones = 3;

				}
			}

		} else if ((item_o.name == "dokan_g" && st_maneger.st_lv == 10) ||
			(item_o.name == "dokan_r" && st_maneger.st_lv == 10) ||
			(item_o.name == "dokan_b" && st_maneger.st_lv == 10)) {
			item_m.button_rock = true;
			item_m.cam_rock = true;
			// With the hammer the coloured pipe is smashed; without it, that pipe's jiji attacks
			// and shibou_matome follows at 1.1 s.
			if (item_m.item2 == 2) {
				jiji_b = false;
				anim.SetBool ("hammer_on", true);
				StartCoroutine (anim_f_fal ("hammer_on"));
				Invoke ("st10_dokan_anim_rgb", 1.9f);

			} else if (item_m.item2 == 0 || item_m.item2 == 1) {
				if (item_o.name == "dokan_r") {
					jiji = GameObject.Find ("jijidokan_red").GetComponent<jiji> ();
					jiji.at01 ();
					hit_tyoudo (1f);
					Invoke ("hutobi", 1f);
					Invoke ("shibou_matome", 1.1f);
				} else if (item_o.name == "dokan_g") {
					jiji = GameObject.Find ("jijidokan_green").GetComponent<jiji> ();
					jiji.at01 ();
					hit_tyoudo (1f);
					Invoke ("hutobi", 1f);
					Invoke ("shibou_matome", 1.1f);
				} else if (item_o.name == "dokan_b") {
					jiji = GameObject.Find ("jijidokan_blue").GetComponent<jiji> ();
					jiji.at01 ();
					hit_tyoudo (1f);
					Invoke ("hutobi", 1f);
					Invoke ("shibou_matome", 1.1f);
				}
			}
			
		} else if (item_o.name == "dokan_h" && st_maneger.st_lv == 10) {
			// The character is placed 0.9 in front of dokan_h with its collider off, and
			// st9_dokan_f walks it to dokan_bk. That arrival, still as dokan_h, climbs out and
			// turns the collider back on after 1 s.
			if (dokan_ones == 0) {
				dokan_ones = 1;
				Vector3 transform_d = item_o.transform.position;
				transform_d.y = 0;
				transform_d.z = item_o.transform.position.z + 0.9f;
				transform.position = transform_d;
				item_m.button_rock = true;
				item_m.cam_rock = true;
				sound_i = Instantiate (st_voi4);
				anim.SetBool ("dokan_st", true);
				StartCoroutine (anim_f_fal ("dokan_st"));
				Invoke ("st9_dokan_f", 2.5f);
				Invoke ("dokan_seo", 1.8f);
				GetComponent<Collider>().enabled = false;
				
			} else if (dokan_ones == 1) {
				dokan_ones = 2;
				item_m.button_rock = true;
				item_m.cam_rock = true;

				sound_i = Instantiate (dokan_se);
				anim.SetBool ("dokan_rev", true);
				StartCoroutine (anim_f_fal ("dokan_rev"));

				Invoke ("cam_kaijyo", 3f);
				Invoke ("col_kai", 1f);
				
			}

		} else if (item_o.name == "dokan_bk" && st_maneger.st_lv == 10) {
			// The reverse trip: from dokan_bk the character walks to dokan_h, and that arrival,
			// still as dokan_bk, climbs out and resets dokan_ones to 0.
			if (dokan_ones == 2) {
				dokan_ones = 3;
				Vector3 transform_d = item_o.transform.position;
				transform_d.y = 0;
				transform_d.z = item_o.transform.position.z + 0.9f;
				transform.position = transform_d;
				item_m.button_rock = true;
				item_m.cam_rock = true;
				sound_i = Instantiate (st_voi4);
				anim.SetBool ("dokan_st", true);
				StartCoroutine (anim_f_fal ("dokan_st"));
				Invoke ("st9_dokan_t", 2.5f);
				Invoke ("dokan_seo", 1.8f);
				GetComponent<Collider>().enabled = false;
			} else if (dokan_ones == 3) {
				dokan_ones = 0;
				sound_i = Instantiate (dokan_se);
				item_m.button_rock = true;
				item_m.cam_rock = true;
				anim.SetBool ("dokan_rev", true);
				StartCoroutine (anim_f_fal ("dokan_rev"));
				Invoke ("cam_kaijyo", 3f);
				Invoke ("col_kai", 1f);
			}
			
		} else if (item_o.name.IndexOf ("takara") == 0 && st_maneger.st_lv == 10) {
			// The first treasure arrival starts a detour back to 1.7 in front of the chest; the
			// second opens the st10_n panel.
			if (st10takara_ones == 0 || st10takara_ones == 3) {
				jiji_b = false;
				st10takara_ones = 1;
				tap_pos.y = 0;
				tap_pos.z = item_o.transform.position.z + 1.7f;
				tap_pos.x = item_o.transform.position.x;
				CameraMove.tap_on = 1;
				Invoke ("walk_on", 0f);
			}else if (st10takara_ones == 1) { 
					item_m.cam_rock =true;
					item_m.st10_n.SetActive(true);
			}

		} else if (item_o.name.IndexOf ("danbol_l") == 0 && st_maneger.st_lv == 10) {
			item_m.button_rock = true;
			item_m.cam_rock = true;
			if (dokan10_danbol == false) {
				item_m.cam_rock = true;
				item_m.st10_n2.SetActive (true);
			}
		} else {
			item_m.button_rock = false;
		}
	}

	void col_kai()
	{
		GetComponent<Collider> ().enabled = true;
	}

	//扉から敵が出てくる
	void st10_dokan_anim_s()
	{
		// Yellow pipe smashed: an effect 1 above the pipe, all four pipes animate, the camera
		// target shifts, and dokan_all_st10.dokan_jiji runs.
		GameObject dokan_all = GameObject.Find ("dokan_all_st10(Clone)");
		Animator dokan_c = item_o.GetComponent<Animator> ();

		Animator dok_r = GameObject.Find ("dokan_r").GetComponent <Animator> ();
		Animator dok_b = GameObject.Find ("dokan_b").GetComponent <Animator> ();
		Animator dok_g = GameObject.Find ("dokan_g").GetComponent <Animator> ();




		bakuha_eff_i = Instantiate (taihou_eff);
		eff_pos = item_o.transform.position;
		eff_pos.y = item_o.transform.position.y+1;
		bakuha_eff_i.transform.position = eff_pos;

		sound_i = Instantiate (tarai_se);
		// The jiji pipe sound comes 0.5 s after the smash sound.
		Invoke ("jiji_dokan_s", 0.5f);


		dokan_c.Play ("dokan_s10_ys");
		dok_r.Play ("dokan_s10_rs");
		dok_g.Play ("dokan_s10_gs");
		dok_b.Play ("dokan_s10_bs");

		st10dokan_z ();
		// The camera follow stops at 1 s; cam_kaijyo runs at 1 s here and again 3 s after
		// st10dokan.
		Invoke ("st10dokan", 1f);
		Invoke ("cam_kaijyo", 1f);


		dokan_all_st10 dokan_all_st10 = dokan_all.GetComponent<dokan_all_st10> ();
		dokan_all_st10.dokan_jiji ();


	}

	void jiji_dokan_s()
	{
		sound_i = Instantiate (jijidokan_se);
	}

	//正解以外のすべての扉から敵が出てくる
	void st10_dokan_anim_rgb()
	{
		GameObject dokan_all = GameObject.Find ("dokan_all_st10(Clone)");
		dokan_all_st10 dokan_all_st10 = dokan_all.GetComponent<dokan_all_st10> ();
		// A coloured pipe is smashed: its jiji is defeated and dokan_all_st10.dokan_h_kensaku
		// runs.
		bakuha_eff_i = Instantiate (taihou_eff);
		sound_i = Instantiate (tarai_se);
		eff_pos = item_o.transform.position;
		eff_pos.y = item_o.transform.position.y + 1f;
		bakuha_eff_i.transform.position = eff_pos;
		Animator dokan_c = item_o.GetComponent<Animator> ();

		if (item_o.name == "dokan_r") {
			dokan10_h_s = dokan10_h_s + 1;
			dokan_c.Play ("dokan_s10_re");
			jiji jiji = GameObject.Find ("jijidokan_red").GetComponent<jiji> ();
			jiji.jiji_yarare ();

		} else if (item_o.name == "dokan_g") {
			dokan10_h_s = dokan10_h_s + 1;
			dokan_c.Play ("dokan_s10_ge");

			jiji jiji = GameObject.Find ("jijidokan_green").GetComponent<jiji> ();
			jiji.jiji_yarare ();


		} else if (item_o.name == "dokan_b") {
			dokan10_h_s = dokan10_h_s + 1;
			dokan_c.Play ("dokan_s10_be");

			jiji jiji = GameObject.Find ("jijidokan_blue").GetComponent<jiji> ();
			jiji.jiji_yarare ();
		}
		dokan_all_st10.dokan_h_kensaku ();
		Invoke ("cam_kaijyo", 1f);

		if (dokan10_h_s == 3) {
			Animator dok_h = GameObject.Find ("dokan_h").GetComponent <Animator> ();
			dok_h.Play ("dokan_s10_hs");
		}


	}

	void st10dokan_z()
	{
		// Moves the camera follow target 6 to the right so the pan shows the other pipes.
		dokan10_pos.x = dokan10_pos.x + 6f;
	}

	void st10dokan()
	{
		dokan10_oikake = false;
		Invoke ("cam_kaijyo", 3f);
	}

	void kino_cam_kaijyo()
	{
		kinoko_oikake = false;
	}

	void rk_cam_kaijyo()
	{
		rocket_trans = false;
	}

	void get_magonote_bk()
	{
		// GameObject.Find only returns active objects, and this call hides the one it finds before
		// granting item1 number 10.
		GameObject magonote_bk = GameObject.Find ("magonote_bk");
		magonote_bk.SetActive (false);
		item_m.item1_meirei1 (10);
	}

	void cam_kaijyo()
	{
		// Lowers both item_m locks; most timed outcomes end by invoking this.
		item_m.button_rock = false;
		item_m.cam_rock = false;
	}

	void st9_rocket_t()
	{
	sound_i = Instantiate (point_se);
		item_m.cam_rock = true;
		item_m.st9_rocket2.SetActive (true);

	}

	void rocket_f()
	{
		item_m.button_rock = true;
		item_m.cam_rock = true;
		// Rocket launch timeline: the rocket moves to the hip's x, rocket_start runs at 0.5 s, and
		// rocket_bakuha runs 3 s after that.
		item_o.transform.position = new Vector3(hip.transform.position.x,item_o.transform.position.y,item_o.transform.position.z);
		anim.SetBool ("rocket_s", true);
		StartCoroutine (anim_f_fal ("rocket_s"));
		Invoke ("rocket_start", 0.5f);
	}

	void rocket_bakuha()
	{
		// The damage sound is kept in bakuha_eff_i. The ragdoll timeline from child_kaijyo puts
		// the effect at 0.1 s and swaps in the ragdoll at 0.3 s, while o_keshi hides the rocket at
		// 0.2 s.
		bakuha_eff_i = Instantiate (damege_se);
		eff_pos = hip.transform.position;
		StartCoroutine (child_kaijyo (0 , 0.1f,0,0.2f));
		Invoke ("o_keshi", 0.2f);
		rocket_trans = false;
		CameraMove.hiyaku_rocket ();
		GameObject eff_hi = GameObject.Find ("hiyaku_eff(Clone)");
		item_m.cam_rock = true;
		eff_hi.SetActive (false);
	}

	void kinoko_shibou()
	{
		// End of a failed mushroom ride: stop the ride sound, play the hit sound, and unparent
		// from the mushroom.
		Destroy (tame_se_i);
		sound_i = Instantiate (tarai_se);
		transform.parent = null;
	}

	void o_keshi()
	{
		transform.parent = null;
		item_o.SetActive (false);
	}

	void rocket_start()
	{
		rocket_f rocket_f = item_o.GetComponent<rocket_f> ();
		// The character rides the rocket by being parented to its mot_obj, and rocket_trans keeps
		// the camera on it until rocket_bakuha.
		transform.parent = rocket_f.mot_obj.transform;
		rocket_f.rk_start ();
		rocket_trans = true;
		Invoke ("rocket_bakuha", 3f);
	}

	void st9_dokan_f()
	{
		// Sends the character from a wrong pipe to 1.0 in front of dokan_bk by setting walking_tra
		// directly, with no turning phase.
		GameObject open_d = GameObject.Find("dokan_bk");
		tap_pos = open_d.transform.position;
		tap_pos.z = tap_pos.z + 1.0f;
		walking_tra = true;
	}

	void st9_dokan_t()
	{
		// Sends the character to 1.0 in front of dokan_h after a correct pipe.
		GameObject open_d = GameObject.Find("dokan_h");
		tap_pos = open_d.transform.position;
		tap_pos.z = tap_pos.z + 1.0f;
		walking_tra = true;
	}

	IEnumerator st9_dokan_t2(GameObject doka, float time)
	{
		// The pipe is chosen when the coroutine starts, but its position is read after the wait.
		yield return new WaitForSeconds (time);
		tap_pos = doka.transform.position;
		tap_pos.z = tap_pos.z + 1.0f;
		walking_tra = true;



	}

	void st8_ononage()
	{
		// After the axe is thrown, it is removed from the inventory: the bt1 button is cancelled
		// and item1 is set to 0.
		item_b item_b1 = GameObject.Find ("bt1").GetComponent<item_b> ();
		item_b1.cansel ();
		item_m.ono_nage = true;
		item_m.ono_on_off (false, false, false);
		item_m.item1 = 0;
	}

	void st8_jiji_toujou()
	{
		sound_i = Instantiate (ohuro_se);
		pool pool = item_o.GetComponent<pool> ();
		pool.jiji_on ();
	}

	void taihou_child()
	{
		// The blast effect is placed 0.3 to the right of and 1 above the cannon seat, and the
		// character is parented to that seat so it rides the cannon animation.
		GameObject chara_t = GameObject.Find("chara_pos_taihou");
		eff_pos = chara_t.transform.position;
		eff_pos.x = eff_pos.x + 0.3f;
		eff_pos.y = eff_pos.y + 1f;
		transform.parent = chara_t.transform;
		Animator b_anim = item_o.GetComponent<Animator> ();
		b_anim.Play ("item05_r");
		Invoke ("child_kaijyo", 1.5f);
		// ragdoll number 1, nage 1, blast 1.5 s from now and ragdoll 0.2 s later.
		StartCoroutine (child_kaijyo (1, 1.5f,1,0.2f));

	}

	/// <summary>
	/// Replaces the character with a ragdoll: play the blast, unparent, spawn baba_taihou, match
	/// its Hips to the hip bone, copy the pose with bangou, and destroy this character.
	/// </summary>
	IEnumerator child_kaijyo(int bangou, float time,int nage,float time2)
	{
		yield return new WaitForSeconds (time);
		sound_i = Instantiate (tarai_se);
		bakuha_eff_i = Instantiate (taihou_eff);
		bakuha_eff_i.transform.position = eff_pos;
		yield return new WaitForSeconds (time2);
		transform.parent = null;

		baba_taihou_i = Instantiate (baba_taihou);
		GameObject t_hips = baba_taihou_i.transform.FindChild ("Hips").gameObject;
		t_hips.transform.position = hip.transform.position;
		t_hips.transform.rotation = hip.transform.rotation;
		RagdollGenerator RagdollGenerator = baba_taihou_i.GetComponent<RagdollGenerator> ();
		RagdollGenerator.nage = nage;
		RagdollGenerator.CopyTransform (transform, baba_taihou_i.transform, bangou);
		Destroy (gameObject);
	}

	/// <summary>
	/// Number 9 grants the stage 9 item through item2_st9; every other number goes to
	/// item1_meirei1. item_o is read after the wait, so it must still name the picked-up object
	/// then.
	/// </summary>
	IEnumerator magonote_get(int bangou,float time)
	{
		yield return new WaitForSeconds (time);
		if (bangou == 9) {
			item_m.item2_st9 ();
		} else {
			item_m.item1_meirei1 (bangou);
		}
		del_obj del_obj = item_o.GetComponent<del_obj> ();
		del_obj.del_o ();
	}

	/// <summary>
	/// Public entry so other scripts can schedule an explosion effect at an object.
	/// </summary>
	public void g_bakuhatu(GameObject obj,float time)
	{
		StartCoroutine (bakuhatu (obj,time));
	}

	IEnumerator bakuhatu(GameObject obj , float time)
	{
		yield return new WaitForSeconds (time);

		sound_i = Instantiate (tarai_se);
		bakuha_eff_i = Instantiate (bakuha_eff);
		Vector3 e_pos = obj.transform.position;
		// The effect height is fixed at 1.2, whatever the object's own height.
		e_pos.y = 1.2f;
		bakuha_eff_i.transform.position = e_pos;
	}

	void st1_item1_m()
	{
		// Cut timeline: the j_iai pulse ends at 0.05 s, the charge effect runs from 0.1 s to 1.1
		// s, the voice plays at 1.0 s, cut_item runs at 1.5 s, and the screen effect ends at 2.0
		// s.
		tame_se_i = Instantiate (tame_se);
		anim.SetBool ("j_iai", true);
		item_m.cam_rock = true;
		eff_z_o.SetActive (true);
		Invoke ("cut_item", 1.5f);
		Invoke ("at_v", 1f);
		Invoke ("j_iai_off", 0.05f);
		Invoke ("end_eff_z", 2f);
		Invoke ("tame_eff_st", 0.1f);
		Invoke ("tame_eff_end", 1.1f);
        mago_st();
	}

	void at_v()
	{
		voi_i = Instantiate (st_voi3);
	}

	public void tone_down()
	{
		// Public way for other scripts to show the eff_z screen effect.
		eff_z_o.SetActive (true);
	}

	void st2_tarai()
	{
		// Button timeline: tataku is pulsed for 0.05 s, the tarai spawns at 2.15 s through haichi,
		// and the button sound plays at 2.3 s.
		anim.SetBool ("tataku", true);
		Invoke ("tataku_off", 0.05f);
		Invoke ("tarai_u", 2.15f);
		StartCoroutine (tataku_se (2.3f));
	}

	IEnumerator tataku_se(float time)
	{
		yield return new WaitForSeconds (time);
		sound_i = Instantiate (botton_se_t);
	}

	/// <summary>
	/// Picks which jiji attacks by stage. Stage 4 uses jiji01(Clone), stages 3/5/6 the tapped jiji
	/// itself, stages 9/10 jiji01_bk(Clone). On any other stage jiji keeps its last value, and this
	/// throws if it was never set.
	/// </summary>
	void st3_jiji()
	{
		if (st_maneger.st_lv == 4) {
			jiji = GameObject.Find ("jiji01(Clone)").GetComponent<jiji> ();
		} else if (st_maneger.st_lv == 3 || st_maneger.st_lv == 5 || st_maneger.st_lv == 6) {
			jiji = item_o.GetComponent<jiji> ();
		} else if (st_maneger.st_lv == 9 || st_maneger.st_lv == 10) {
			jiji = GameObject.Find("jiji01_bk(Clone)").GetComponent<jiji>();
		}
		jiji.at01 ();
		hit_tyoudo (1f);
		Invoke ("hit_se_set", 1f);
		Invoke ("hutobi", 1f);
		Invoke ("shibou_matome", 1.1f);
	}

	void hit_tyoudo(float time)
	{
		// The effect position is captured now, 1.5 above the character, even though the effect
		// appears after the delay.
		eff_pos = transform.position;
		eff_pos.y = eff_pos.y + 1.5f;
		Invoke ("hit_eff_f", time);
	}

	void hutobi()
	{
		// Plays the knock-back animation, timed by callers to the moment of the jiji's hit.
		anim.Play ("hutobi");
	}

	void st3_ohuro()
	{
		// Enters the bath and sets ohuro_f, so the next tub tap runs the exit outcome in zahyuou.
		voi_i = Instantiate (st_voi4);
		ohuro_f = true;
		if (r_l_pos == true) {
			anim.SetBool ("huro_l", true);
			StartCoroutine (anim_f_fal ("huro_l"));
		} else {
			anim.SetBool ("huro_r", true);
			StartCoroutine (anim_f_fal ("huro_r"));
		}


	}

	public void hit_se_set()
	{
		// Hit sound, damage voice, and the background music object destroyed.
		sound_i = Instantiate (tarai_se);
		st_voic_i = Instantiate (damege_se);
		GameObject bgm_g = GameObject.Find ("bgm1(Clone)");
		Destroy (bgm_g);
	}

	void tarai_hantei()
	{
		hit_se_set ();

		// On stages 3, 5, 7 and 10, a falling tarai always kills. Elsewhere item1 0 or 1 kills,
		// and item1 2 survives with dm_up_s and the reward shot after 0.5 s.
		if (st_maneger.st_lv == 3 || st_maneger.st_lv == 5 || st_maneger.st_lv == 7 || st_maneger.st_lv == 10) {
			anim = GetComponent<Animator> ();
			anim.SetBool ("dm_up", true);
			StartCoroutine (anim_f_fal ("dm_up"));
			shibou_matome ();
		} else if (item_m.item1 == 0 || item_m.item1 == 1) {
			anim = GetComponent<Animator> ();
			anim.SetBool ("dm_up", true);
			StartCoroutine (anim_f_fal ("dm_up"));
			shibou_matome ();
		} else if (item_m.item1 == 2) {
			
			anim.SetBool ("dm_up_s", true);
			StartCoroutine (anim_f_fal ("dm_up_s"));
			StartCoroutine(hiyaku_umidashi(0.5f));
		}

	}

	public void hiyaku_umi_g()
	{
		// Public entry for the reward shot with a 1.5 s delay.
		StartCoroutine(hiyaku_umidashi(1.5f));
	}

	IEnumerator hiyaku_umidashi(float time)
	{
		yield return new WaitForSeconds (time);
		// The reward camera point depends on the stage, and the camera is aimed 0.5 above it.
		// Stages 1 and 7 set no point here, so eff_pos keeps its last value.
		if (st_maneger.st_lv == 2) {
			GameObject o_tarai = GameObject.Find ("tarai(Clone)");
			eff_pos = o_tarai.transform.position;
		} else if (st_maneger.st_lv == 3) {
			eff_pos = item_o.transform.position;
		} else if (st_maneger.st_lv == 4) {
			// Stage 4 overwrites tap_pos itself, keeping its x from the last tap.
			tap_pos.z = -2.4f; 
			tap_pos.y = 0.5f;
			eff_pos = tap_pos;
		} else if (st_maneger.st_lv == 5) {
			GameObject talara = GameObject.Find ("takara(Clone)");
			eff_pos = talara.transform.position;
			eff_pos.y = talara.transform.position.y + 0.8f;
		} else if (st_maneger.st_lv == 6 || st_maneger.st_lv == 8) {
			eff_pos = item_o.transform.position;
			eff_pos.y = item_o.transform.position.y + 0.8f;
			eff_pos.z = item_o.transform.position.z + 0.8f;
		} else if (st_maneger.st_lv == 9) {
			eff_pos = transform.position;
			eff_pos.y = item_o.transform.position.y + 0.8f;
			eff_pos.z = item_o.transform.position.z + 0.8f;
		} else if (st_maneger.st_lv == 10) {
			// On stage 10 the effect object is hidden and the point is 2 forward of and 1.5 below
			// item_o.
			GameObject hiyaku_eff = GameObject.Find ("hiyaku_eff(Clone)");
			hiyaku_eff.SetActive (false);
			eff_pos = item_o.transform.position;
			eff_pos.z = eff_pos.z + 2f;
			eff_pos.y = eff_pos.y - 1.5f;
		}

		CameraMove.hiyaku_u (new Vector3(eff_pos.x,eff_pos.y + 0.5f,eff_pos.z),1);

	}

	void cam_t()
	{
		item_m.cam_rock = true;
	}

	public void tarai_u_st6()
	{
		// The camera locks at 0.5 s and the tarai drops at 0.7 s, while shibou_f keeps the camera
		// on the character.
		Invoke ("cam_t", 0.5f);
		shibou_f = true;
		Invoke ("tarai_u",0.7f);
	}

	public void tarai_u()
	{
		// Drops the tarai through haichi at the character's position; the hit is handled in
		// OnTriggerEnter.
		haichi.tarai_umi ( transform.position);
	}

	void tataku_off()
	{
		anim.SetBool ("tataku", false);
	}

	/// <summary>
	/// Pulse helper: a bool is set true by the caller and cleared 0.05 s later. It clears it on
	/// whichever Animator anim points to at that moment.
	/// </summary>
	IEnumerator anim_f_fal(string name_f) {
		yield return new WaitForSeconds (0.05f);
		anim.SetBool (name_f, false);
	}

	void walk_on()
	{
		// Starts c_walk on the next FixedUpdate and pulses the walk animation.
		walking_tra = true;
		anim.SetBool ("walk", true);
		StartCoroutine (anim_f_fal ("walk"));
	}

	void tame_eff_st()
	{
		eff_tame.SetActive (true);
	}

	void tame_eff_end()
	{
		eff_tame.SetActive (false);
	}

	void fw_off()
	{
		anim.SetBool ("fw", false);
	}

	void j_iai_off()
	{
		anim.SetBool ("j_iai", false);
	}

	void cut_item()
	{
		// The camera is unlocked and the cut lands. Stage 1 cuts the item; stages 3, 5 and 10 hit
		// the jiji, and setting tap_on 2 turns the body back to 0°, so that arrival reaches the
		// final else of item_use and lowers the button lock.
		item_m.cam_rock = false;
		Destroy (tame_se_i);
		sound_i = Instantiate (cut_se);
		sound_i = Instantiate (cut_se2);
		if (st_maneger.st_lv == 1) {
			cut cut = item_o.GetComponent<cut> ();
			cut.cut_i ();
		} else if (st_maneger.st_lv == 3 || st_maneger.st_lv == 5 || st_maneger.st_lv == 10) {
			jiji = item_o.GetComponent<jiji> ();
			CameraMove.tap_on = 2;
			
			if (st_maneger.st_lv == 3) {
				item_o.GetComponent<Collider> ().enabled = false;
				jiji.jiji_yarare ();

				hit_tyoudo (0f);
				GameObject takara_g = GameObject.Find ("takara(Clone)");
				takara_g.GetComponent<Collider> ().enabled = true;
			} else if (st_maneger.st_lv == 5) {
				// Each stage 5 jiji falls only to the back scratcher colour it needs: red to
				// magonote_c 1, blue to 2, green to 4. A mismatch shows the hit, and the jiji
				// strikes back 1 s later.
				if (item_o.name == "jiji01_red(Clone)") {
					if (item_m.magonote_c == 1) {
						jiji.jiji_yarare ();
						hit_tyoudo (0f);
					} else {
						hit_tyoudo (0f);
						Invoke ("st3_jiji", 1f);
					}
				} else if (item_o.name == "jiji01_blue(Clone)") {
					if (item_m.magonote_c == 2) {
						jiji.jiji_yarare ();
						hit_tyoudo (0f);
					} else {
						hit_tyoudo (0f);
						Invoke ("st3_jiji", 1f);
					}
				} else if (item_o.name == "jiji01_green(Clone)") {
					if (item_m.magonote_c == 4) {
						jiji.jiji_yarare ();
						hit_tyoudo (0f);
					} else {
						hit_tyoudo (0f);
						Invoke ("st3_jiji", 1f);
					}
				}
			} else if (st_maneger.st_lv == 10) {
				// On stage 10 the jiji is defeated and the treasure panel opens after 0.3 s.
				item_o.GetComponent<Collider> ().enabled = false;
				jiji.jiji_yarare ();
				hit_tyoudo (0f);
				Invoke ("st10_takara", 0.3f);
			} 
		}



	}

	void st10_takara()
	{
		item_m.cam_rock = true;
		item_m.st10_n.SetActive(true);
	}

	void end_eff_z()
	{
		eff_z.end_effz ();
	}

	void slo()
	{
		CameraMove.shibou_rot = true;
		// Slows time to a tenth, which also stretches every pending Invoke and WaitForSeconds,
		// since both run on scaled time.
		Time.timeScale = 0.1f;
	}

	void shibou_matome()
	{
		// Adds one to the stored death count and saves it in PlayerPrefs under game_over. slo runs
		// at 0.3 s; the remaining 0.2 s before died_ui then take 2 real seconds at timeScale 0.1,
		// so the UI appears about 2.3 s after this call.
		st_maneger.game_over = st_maneger.game_over + 1;
		PlayerPrefs.SetInt ("game_over", st_maneger.game_over);
		game_over.govl ();
		Invoke ("shibou", 0.3f);
		Invoke ("died_ui", 0.5f);
		shibou_f = true;
	}

	public void shibou_gaibu()
	{
		// Death started from outside: voice, the dm_up pose, shibou_matome at 0.3 s, and the dm_up
		// reset at 0.55 s.
		voi_i = Instantiate (st_voi3);
		anim.SetBool ("dm_up", true);
		Invoke("shibou_matome",0.3f);
		Invoke ("shibou_gaibu2", 0.5f);
	}

	void shibou_gaibu2()
	{
		StartCoroutine (anim_f_fal ("dm_up"));
	}

	void hit_eff_f()
	{
		// Plays the hit voice and effect at whatever eff_pos was last set to.
		voi_i = Instantiate (st_voi3);
		hit_eff_i = Instantiate (hit_eff);
		hit_eff_i.transform.position = eff_pos;
	}

	void OnTriggerEnter(Collider other){
		// hit is never cleared in this class, so only the first tarai or spear contact has any
		// effect.
		if (other.name.IndexOf ("tarai") == 0 && hit == false) {
			hit = true;
			eff_pos = other.transform.position;
			hit_eff_f ();
			tarai_hantei();
		} else if (other.name.IndexOf ("yarioya") == 0 && hit == false) {
			hit = true;
			sound_i = Instantiate (tarai_se);

			// On stage 10 the spear object's animation is skipped, but the death still follows
			// through yari_hit.
			if (st_maneger.st_lv == 10) {
				
			} else {
				Animator yari_c = other.gameObject.GetComponent<Animator> ();
				yari_c.Play ("yari_s");
			}
			StartCoroutine(yari_hit(0.3f));
		}
	}

	IEnumerator yari_hit(float time)
	{
		yield return new WaitForSeconds(time);
		ohuro_se_f ();
		// Stops any walk in progress, so c_walk and the facing phases stop acting before the death
		// pose.
		CameraMove.tap_on = 0;
		walking_tra = false;
		idou_one = false;
		eff_pos = transform.position;
		eff_pos.y = eff_pos.y + 1f;
		hit_eff_f ();
		anim.SetBool ("dm_up", true);
		StartCoroutine (anim_f_fal ("dm_up"));
		Invoke ("shibou_matome", 0.3f);
	}

	void died_ui()
	{
		// Shows the death UI through CameraMove.
		CameraMove.shibou_ui_f ();
	}

	public void shibou()
	{
		// Slows time and starts the camera's death sequence.
		slo ();
		CameraMove.shibou ();
	}

}
