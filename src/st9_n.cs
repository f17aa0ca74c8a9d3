/*
 * Holds the four colour flags of one choice panel and judges them once against pen_tate_st9.anser
 * when clicked. The st9_nc buttons set the flags. OnClick compares them and plays either the
 * success or the failure sequence, and both end by closing and hiding oya.
 */
using UnityEngine;

public class st9_n : MonoBehaviour
{

	//地地を全てfalseに
	//trueにしたやつを、赤色に（３色の時なら、3つ赤色に出来ちゃう）
	//決定で正解、不正解の判断

	public bool jiji_g;    //4つ中、1つしかtrueに出来ない
	public bool jiji_r;
	public bool jiji_b;
	public bool jiji_y;

	public GameObject o_jiji_g;
	public GameObject o_jiji_r;
	public GameObject o_jiji_b;
	public GameObject o_jiji_y;

	private pen_tate_st9 pen_tate_st9;

	public GameObject oya;
	private Animator anim;

	private chara_koudou chara_koudou;

	public item_m item_m;        //値を保存しておく場所

	public GameObject tigau;
	public GameObject ok;

	private bool ones;        //一回だけ再生するための処理

	private st9_nc st9_nc_g;
	private st9_nc st9_nc_r;
	private st9_nc st9_nc_b;
	private st9_nc st9_nc_y;

	public GameObject ok_false;
	public GameObject ok_true;

	private GameObject sound_i;        //再生音を変える

	void Start()
	{
		pen_tate_st9 = GameObject.Find("pen_tate_st9(Clone)").GetComponent<pen_tate_st9>();
		anim = oya.GetComponent<Animator>();        //(st9_text) 消えちゃう

		chara_koudou = GameObject.Find("ba00").GetComponent<chara_koudou>();

		st9_nc_g = o_jiji_g.GetComponent<st9_nc>();        //st9_ncを取得
		st9_nc_r = o_jiji_r.GetComponent<st9_nc>();
		st9_nc_b = o_jiji_b.GetComponent<st9_nc>();
		st9_nc_y = o_jiji_y.GetComponent<st9_nc>();
	}

	/// <summary>
	/// Each kaijyo clears all four flags, so the flags end all false and every button's sprite
	/// returns to white.
	/// </summary>
	public void b_kaijyo()
	{
		st9_nc_g.kaijyo();
		st9_nc_b.kaijyo();
		st9_nc_r.kaijyo();
		st9_nc_y.kaijyo();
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

		GameObject danbol = GameObject.Find("danbol_l(Clone)");
		Animator anim = danbol.GetComponent<Animator>();
		// The box's collider is disabled before its open animation plays.
		danbol.GetComponent<Collider>().enabled = false;
		anim.Play("danbol_op");

		ok.SetActive(true);
		chara_koudou.k_hint = false;            //keyを操作出来るように
		chara_koudou.item_ui = false;        //itemを操作出来るように
		item_m.cam_rock = false;

		GameObject book_stand = GameObject.Find("book_stand(Clone)");
		book_stand.GetComponent<BoxCollider>().enabled = true;

		Invoke("toji_meirei", 0.5f);
	}

	/// <summary>
	/// Pulses toji true for 0.2 s, then hides oya 0.7 s after this call.
	/// </summary>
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

	void OnClick()
	{
		// ones makes the answer final: after the first click, later clicks do nothing. anser 1
		// needs jiji_r, 2 needs jiji_b, 3 needs jiji_g and 4 needs jiji_y; any other anser fails.
		if (!ones) {
			ones = true;

			if (pen_tate_st9.anser == 1 && jiji_r) {
				seikou_f();
			} else if (pen_tate_st9.anser == 2 && jiji_b) {
				seikou_f();
			} else if (pen_tate_st9.anser == 3 && jiji_g) {
				seikou_f();
			} else if (pen_tate_st9.anser == 4 && jiji_y) {
				seikou_f();
			} else {
				tigau_f();
			}
		}
	}
}
