/*
 * Drives one stage object through a success path and a failure path, each a timed chain of sounds,
 * effects and camera moves. Start picks which of nine sound objects are active from
 * item_m.ax_syurui and spawns the success effect once. Outside code calls ono_suc or ono_fail.
 * Each one pulses an Animator bool, then schedules later steps with Invoke and coroutines. Success
 * reveals the book, turns the camera to the box 2.5 s after the call and opens the box 1 s later.
 * Failure locks config, turns the camera to ba00 and then calls its shibou_gaibu.
 */
using UnityEngine;
using System.Collections;

public class st8_jiji : MonoBehaviour
{
	/// <summary>
	/// Three groups (_h, _r, _l), each with a g, s and n variant; for ax_syurui 0 to 2, Start
	/// leaves exactly one variant per group active.
	/// </summary>
	public GameObject ono_g_h;        //音が正解の時だけ、鳴る
	public GameObject ono_s_h;
	public GameObject ono_n_h;

	public GameObject ono_g_r;        //音が正解の時だけ、鳴る
	public GameObject ono_s_r;
	public GameObject ono_n_r;

	public GameObject ono_g_l;        //音が正解の時だけ、鳴る
	public GameObject ono_s_l;
	public GameObject ono_n_l;

	public GameObject sibuki_eff;    //成功時のエフェクト
	private GameObject eff_i;

	public GameObject tenbatu_eff;    //失敗時ののエフェクト

	private Vector3 eff_pos;        //待機

	private Animator anim;

	private item_m item_m;
	private chara_koudou chara_koudou;
	private GameObject baba;

	public GameObject book;    //答えの本

	public GameObject se1;    //オルゴール音    1
	public GameObject se2;    //失敗時の音        2
	public GameObject se3;    //失敗時の音        3
	public GameObject se4;    //正解時の音        4
	public GameObject se5;    //本出現はこび会社     5
	public GameObject se6;    //だんぼる開く音      6

	/// <summary>
	/// Keeps only the most recently spawned sound; each Instantiate overwrites the reference.
	/// </summary>
	private GameObject sound_i;

	private config config;

	void Start()
	{
		config = GameObject.Find("config").GetComponent<config>();

		sound_i = (GameObject)Instantiate(se1);

		anim = GetComponent<Animator>();

		item_m = GameObject.Find("item_m").GetComponent<item_m>();

		baba = GameObject.Find("ba00");
		chara_koudou = baba.GetComponent<chara_koudou>();

		// For 0, h gets g, r gets s and l gets n; each step shifts by one, so every variant stays
		// on one group. Any other value leaves the objects as placed in the scene.
		if (item_m.ax_syurui == 0) {
			ono_on_h(true, false, false);        //ボタンが押されるたびに音を変える
			ono_on_r(false, true, false);
			ono_on_l(false, false, true);
		} else if (item_m.ax_syurui == 1) {
			ono_on_h(false, true, false);
			ono_on_r(false, false, true);
			ono_on_l(true, false, false);
		} else if (item_m.ax_syurui == 2) {
			ono_on_h(false, false, true);
			ono_on_r(true, false, false);
			ono_on_l(false, true, false);
		}
		shibuki_eff();        //成功時のエフェクトを生成
	}

	void shibuki_eff()         //成功時のエフェクトを生成
	{
		eff_i = (GameObject)Instantiate(sibuki_eff);        //エフェクトを生成

		eff_pos = transform.position;        //座標
		// The effect sits 0.5 units above this object; at y 2.0 it appears at y 2.5.
		eff_pos.y = transform.position.y + 0.5f;
		eff_i.transform.position = eff_pos;
	}

	void ten_eff()                //失敗時のエフェクトを生成
	{
		sound_i = (GameObject)Instantiate(se3);

		GameObject bgm = GameObject.Find("bgm1(Clone)");
		Destroy(bgm);

		eff_i = (GameObject)Instantiate(tenbatu_eff);        //エフェクトを生成
	}

	// Update is called once per frame
	void Update()
	{
	}

	void ono_on_h(bool g, bool s, bool n)                //being active
	{
		ono_g_h.SetActive(g);
		ono_s_h.SetActive(s);
		ono_n_h.SetActive(n);
	}

	void ono_on_r(bool g, bool s, bool n)                //being active
	{
		ono_g_r.SetActive(g);
		ono_s_r.SetActive(s);
		ono_n_r.SetActive(n);
	}

	void ono_on_l(bool g, bool s, bool n)                //being active
	{
		ono_g_l.SetActive(g);
		ono_s_l.SetActive(s);
		ono_n_l.SetActive(n);
	}

	void shibou()
	{
		chara_koudou.shibou_gaibu();
	}

	/// <summary>
	/// Timeline from the call: camera to ba00 at 0.7 s, ten_eff at 0.8 s, shibou at 1.5 s.
	/// conf_lock is set at once, before any delay.
	/// </summary>
	public void ono_fail()
	{
		config.conf_lock = true;

		sound_i = (GameObject)Instantiate(se2);        //再生音を変える

		anim.SetBool("ono_fail", true);        //		bool trueでアニメーションが出る

		Invoke("ten_eff", 0.8f);        //失敗時のエフェクトを生成

		StartCoroutine(anim_f_fal("ono_fail"));        //bool false

		Invoke("baba_camera", 0.7f);        //カメラを動かす

		chara_koudou.tone_down();            //key_wを解除

		Invoke("shibou", 1.5f);                //柴犬にする
	}

	void baba_camera()
	{
		chara_koudou.hint_oi(baba.transform.position);
	}

	void danbol_camera()
	{
		GameObject danbol = GameObject.Find("danbol_l_st8(Clone)");
		Vector3 danbol_pos = danbol.transform.position;
		// Depth is zeroed before the position goes to hint_oi.
		danbol_pos.z = 0;

		danbol.GetComponent<BoxCollider>().enabled = false;

		chara_koudou.hint_oi(danbol_pos);
		StartCoroutine(danbol_open(danbol, 1f));
	}

	IEnumerator danbol_open(GameObject dan, float time)
	{
		yield return new WaitForSeconds(time);

		Animator anim = dan.GetComponent<Animator>();
		sound_i = (GameObject)Instantiate(se6);
		anim.Play("danbol_op");
	}

	/// <summary>
	/// se4 and se5 start together; hint runs 1.5 s later.
	/// </summary>
	public void ono_suc()
	{
		sound_i = (GameObject)Instantiate(se4);        //再生音を変える
		sound_i = (GameObject)Instantiate(se5);        //再生音を変える

		anim.SetBool("ono_suc", true);

		StartCoroutine(anim_f_fal("ono_suc"));

		shibuki_eff();        //成功時のエフェクトを生成

		Invoke("hint", 1.5f);
	}

	void hint()
	{
		chara_koudou.obje_idou();
		book.SetActive(true);

		Invoke("danbol_camera", 1f);
	}

	/// <summary>
	/// Clears the named bool 0.05 s after it was set, so each call is a short pulse, not a held
	/// state.
	/// </summary>
	IEnumerator anim_f_fal(string name_f)
	{
		yield return new WaitForSeconds(0.05f);
		anim.SetBool(name_f, false);
	}

}
