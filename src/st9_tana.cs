/*
 * Checks the shelf answer on click. It compares item_m.st9_hon_anser, set by st9_hon_moji, with
 * item_m.st9_tana_anser, set by the st9_tana_c buttons, and it also requires item_m.st9_roket_op.
 * On a match it stores a group number in chara_koudou.dokan_seikai and runs the success sequence.
 * After 1 s that sequence turns the camera to dokan_center and plays the matching dokan_ani
 * animation. Otherwise the failure sequence runs, and both end by closing and hiding oya.
 * col_reset is the shared reset the buttons call.
 */
using UnityEngine;

public class st9_tana : MonoBehaviour
{
	public st9_tana_c a1;        //回答のボタン
	public st9_tana_c a2;
	public st9_tana_c a3;
	public st9_tana_c a4;

	public st9_tana_c b1;
	public st9_tana_c b2;
	public st9_tana_c b3;
	public st9_tana_c b4;

	public st9_tana_c c1;
	public st9_tana_c c2;
	public st9_tana_c c3;
	public st9_tana_c c4;

	public st9_tana_c d1;
	public st9_tana_c d2;
	public st9_tana_c d3;
	public st9_tana_c d4;

	private st9_tana_c st9_tana_c;        //回答用scriptを代入する場所

	public item_m item_m;        //値を保存しておく場所

	public GameObject tigau;
	public GameObject ok;

	public GameObject oya;
	private Animator anim;

	private chara_koudou chara_koudou;

	public GameObject ok_false;
	public GameObject ok_true;

	private GameObject sound_i;        //再生音を変える

	void Start()
	{
		anim = oya.GetComponent<Animator>();        //(st9_text)

		chara_koudou = GameObject.Find("ba00").GetComponent<chara_koudou>();
	}

	void tigau_f()
	{
		sound_i = (GameObject)Instantiate(ok_false);        //再生音を変える
		tigau.SetActive(true);
		chara_koudou.tarai_u_st6();        //カメラを移動
		Invoke("toji_meirei", 0.5f);
	}

	void seikou_f()
	{
		sound_i = (GameObject)Instantiate(ok_true);        //再生音を変える
		ok.SetActive(true);
		chara_koudou.k_hint = false;            //keyを操作出来るように
		chara_koudou.item_ui = false;        //itemを操作出来るように
		item_m.cam_rock = false;
		Invoke("toji_meirei", 0.5f);
		Invoke("dokan_camera", 1f);

		GameObject tana = GameObject.Find("st9tana(Clone)");
		// After success the shelf's BoxCollider is disabled.
		tana.GetComponent<BoxCollider>().enabled = false;
	}

	void dokan_camera()
	{
		GameObject dokan_c = GameObject.Find("dokan_center");
		Vector3 pos = dokan_c.transform.position;

		chara_koudou.hint_oi(pos);

		dokan_st();
	}

	void dokan_st()
	{
		dokan_ani dokan = GameObject.Find("dokan_all(Clone)").GetComponent<dokan_ani>();

		// Values 1 to 4 pick b_dokan, g_dokan, r_dokan and y_dokan in that order; any other value
		// plays nothing.
		if (chara_koudou.dokan_seikai == 1) {
			dokan.b_dokan();
		} else if (chara_koudou.dokan_seikai == 2) {
			dokan.g_dokan();
		} else if (chara_koudou.dokan_seikai == 3) {
			dokan.r_dokan();
		} else if (chara_koudou.dokan_seikai == 4) {
			dokan.y_dokan();
		}
	}

	void toji_meirei()
	{
		anim.SetBool("toji", true);
		Invoke("toji2", 0.2f);
		Invoke("keshi", 0.7f);
	}

	void keshi()
	{
		oya.SetActive(false);
	}

	void toji2()
	{
		anim.SetBool("toji", false);
	}

	// Update is called once per frame
	void Update()
	{
	}

	public void col_reset()
	{
		a1.col_d();
		a2.col_d();
		a3.col_d();
		a4.col_d();
		b1.col_d();
		b2.col_d();
		b3.col_d();
		b4.col_d();
		c1.col_d();
		c2.col_d();
		c3.col_d();
		c4.col_d();
		d1.col_d();
		d2.col_d();
		d3.col_d();
		d4.col_d();
	}

	void OnClick()
	{
		// 0 means no answer on that side, which counts as wrong before any comparison.
		if (item_m.st9_hon_anser == 0 || item_m.st9_tana_anser == 0) {

			tigau_f();
			return;
		}

		if (item_m.st9_hon_anser == item_m.st9_tana_anser && item_m.st9_roket_op) {

			// The sixteen cells fall into four groups of four. Example: book 10, shelf 10 and
			// rocket opened give group 4, so dokan_st later calls y_dokan.
			if (item_m.st9_hon_anser == 1 || item_m.st9_hon_anser == 6 || item_m.st9_hon_anser == 12 || item_m.st9_hon_anser == 15) {
				chara_koudou.dokan_seikai = 1;                //青
			} else if (item_m.st9_hon_anser == 2 || item_m.st9_hon_anser == 5 || item_m.st9_hon_anser == 11 || item_m.st9_hon_anser == 16) {
				chara_koudou.dokan_seikai = 2;                //緑
			} else if (item_m.st9_hon_anser == 3 || item_m.st9_hon_anser == 8 || item_m.st9_hon_anser == 9 || item_m.st9_hon_anser == 14) {
				chara_koudou.dokan_seikai = 3;
			} else if (item_m.st9_hon_anser == 4 || item_m.st9_hon_anser == 7 || item_m.st9_hon_anser == 10 || item_m.st9_hon_anser == 13) {
				chara_koudou.dokan_seikai = 4;                //黄色
			}

			seikou_f();
		} else {
			tigau_f();
		}
	}
}
