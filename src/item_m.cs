/*
 * Tracks five inventory slots (item1–item5) and drives the item-pickup window. Each pickup method
 * sets a slot, calls toji_get_ui to hide every pickup graphic, shows the matching pickup graphic
 * and inventory icon, and then calls get_item, which fills the message labels, picks a text object
 * by system language and sets cam_rock and button_rock. Several public entry points only schedule
 * a private step with Invoke, so the state changes after a fixed delay. The class also moves the
 * tutorial stage kept in st_maneger.tuto from 1 to 5 and recolors the scratcher and part icons,
 * storing 0–7 color codes in magonote_c and parts1_c–parts4_c.
 */
using UnityEngine;

public class item_m : MonoBehaviour
{
	/// <summary>
	/// Slot state: 0 is empty and 1 is held. item3 also takes 2 once the bucket is fueled in
	/// baketu_meirei1.
	/// </summary>
	public int item1;

	public int item2;

	public int item3;

	public int item4;

	public int item5;

	/// <summary>
	/// Scratcher color code set by the mago_* methods: 0 white, 1 red, 2 blue, 3 yellow, 4 green, 5
	/// orange, 6 purple, 7 black.
	/// </summary>
	public int magonote_c;

	/// <summary>
	/// Color codes for parts 1–4, written by parts_meirei. They use the same 0–7 numbering that
	/// irotuke paints.
	/// </summary>
	public int parts1_c;

	public int parts2_c;

	public int parts3_c;

	public int parts4_c;

	public GameObject it1;

	public GameObject it2;

	public GameObject it3;

	public GameObject it4;

	public GameObject it5;

	public GameObject get_ui1;

	public GameObject get_jpen;

	public GameObject get_chi;

	public GameObject get_chi2;

	public GameObject st2_n;

	public GameObject st3_n;

	public GameObject st5_n;

	public GameObject st4_n;

	public GameObject st4_hon;

	public GameObject st5_iro;

	public GameObject st6_n;

	public GameObject st7_n;

	public GameObject st7_daial;

	public GameObject st7_douzou;

	public GameObject st8_ono;

	public GameObject st8_tv;

	public GameObject st8_n;

	public GameObject st8_hon;

	public GameObject st9_rocket;

	public GameObject st9_n;

	public GameObject st9_tana;

	public GameObject st9_hon;

	public GameObject st9_rocket2;

	public GameObject st10_n;

	public GameObject st10_n2;

	public GameObject st10_n3;

	public bool button_rock;

	public bool cam_rock;

	public bool cam_p_rock;

	public UILabel label_j;

	public UILabel label_e;

	public UILabel label_ora;

	public UILabel label_spe;

	public UILabel label_doi;

	public UILabel label_fra;

	public UILabel label_ita;

	public UILabel label_por;

	public UILabel label_ros;

	public UILabel label_kan;

	public UILabel label_chi;

	/// <summary>
	/// Graphics shown in the pickup window. toji_get_ui hides all of them before each pickup shows
	/// its own.
	/// </summary>
	public GameObject g_icon1;

	public GameObject g_icon2;

	public GameObject g_icon3;

	public GameObject g_icon10;

	public GameObject g_icon11;

	public GameObject g_icon12;

	public GameObject g_icon13;

	public GameObject g_icon14;

	public GameObject g_icon15;

	public GameObject g_icon16;

	public GameObject g_icon17;

	public GameObject g_icon18;

	public GameObject g_icon19;

	public GameObject g_icon20;

	public GameObject g_icon21;

	public GameObject g_icon22;

	public GameObject g_icon23;

	public GameObject g_icon24;

	public GameObject g_icon25;

	public GameObject g_icon26;

	/// <summary>
	/// Inventory icons. Once shown, pickups leave them active. icon1 and icon4–icon10 are the
	/// scratcher in its eight colors.
	/// </summary>
	public GameObject icon1;

	public GameObject icon2;

	public GameObject icon3;

	public GameObject icon4;

	public GameObject icon5;

	public GameObject icon6;

	public GameObject icon7;

	public GameObject icon8;

	public GameObject icon9;

	public GameObject icon10;

	public GameObject icon11;

	public GameObject icon12;

	public GameObject icon13;

	public GameObject icon14;

	public GameObject icon15;

	public GameObject icon16;

	public GameObject icon17;

	public GameObject icon18;

	public GameObject icon19;

	public GameObject icon20;

	public GameObject icon21;

	public GameObject icon22;

	public GameObject icon23;

	public GameObject icon24;

	public GameObject icon25;

	public GameObject icon26;

	private int parts_i;

	public int page_i;

	public int anser;

	public int anser_ran;

	public bool anser_f;

	public magonote_col magonote_col;

	public int item_use;

	public bool doril_met;

	public bool head_jyoutai;

	public int ax_syurui;

	public bool ono_nage;

	public int st9_memori;

	public int st9_hon_anser;

	public int st9_tana_anser;

	public bool st9_roket_op;

	public int st10_tebata;

	public int st10_aizu;

	public GameObject get_se;

	private GameObject sound_i;

	public GameObject point_se;

	public int hint5;

	public int hint7;

	public int hint8;

	public int hint9;

	public int hint10;

	private st_maneger st_maneger;

	public GameObject tu1;

	public GameObject tu2;

	public GameObject tu3;

	public GameObject tu3y;

	public GameObject tu4;

	public GameObject tu4y;

	public bool t_seikou;

	public config config;

	public int doril_f;

	/// <summary>
	/// Slots are cleared every time this component starts. The first tutorial step runs only while
	/// st_maneger.tuto is still 0.
	/// </summary>
	private void Start()
	{
		item1 = 0;
		item2 = 0;
		item3 = 0;
		item4 = 0;
		item5 = 0;
		st_maneger = GameObject.Find("st_maneger").GetComponent<st_maneger>();
		if (st_maneger.tuto == 0)
		{
			st_maneger.tuto = 1;
			cam_rock = true;
			// Shows tu1 one second later, after the camera is already locked.
			Invoke("tu1_f", 1f);
		}
	}

	private void tu1_f()
	{
		tu1.SetActive(true);
	}

	public void tu2_f()
	{
		st_maneger.tuto = 2;
		cam_rock = true;
		tu2.SetActive(true);
	}

	public void tu3_f()
	{
		Invoke("tu3_f2", 1f);
	}

	private void tu3_f2()
	{
		st_maneger.tuto = 4;
		cam_rock = true;
		tu3.SetActive(true);
		tu3y.SetActive(true);
	}

	public void tu3y_f()
	{
		tu3y.SetActive(false);
	}

	public void tu4_f()
	{
		Invoke("tu4_f2", 0.5f);
	}

	private void tu4_f2()
	{
		cam_rock = true;
		st_maneger.tuto = 5;
		tu4.SetActive(true);
		tu4y.SetActive(true);
	}

	public void tu4y_f()
	{
		tu4y.SetActive(false);
	}

	/// <summary>
	/// Gives the item for stage st_lv. conf_lock is set even when no branch matches, for example on
	/// stage 9 or when the slot is already full. Most branches need item1 == 0, so a repeat call on
	/// stage 1 gives nothing. The stage 8 branch has no such check, so a later call can swap the
	/// axe.
	/// </summary>
	public void item1_meirei1(int st_lv)
	{
		config.conf_lock = true;
		if (st_lv == 1 && item1 == 0 || (st_lv == 3 && item1 == 0) || (st_lv == 5 && item1 == 0))
		{
			item1 = 1;
			toji_get_ui();
			g_icon1.SetActive(true);
			icon1.SetActive(true);
			get_item(get_ui1, it1, "孫の手をゲットした", "I got Scratcher", "得到了搔痒棒", "得到了搔癢棒");
			sound_i = Instantiate(get_se);
			// Picking up the scratcher during tutorial stage 2 moves the tutorial on to stage 3.
			if (st_maneger.tuto == 2)
			{
				st_maneger.tuto = 3;
			}
		}
		else if ((st_lv == 2 && item1 == 0) || (st_lv == 7 && item1 == 0))
		{
			item1 = 1;
			toji_get_ui();
			g_icon2.SetActive(true);
			icon2.SetActive(true);
			get_item(get_ui1, it1, "ヘルメットをゲットした", "I got helmet", "得到了安全帽", "得到了安全帽");
			sound_i = Instantiate(get_se);
		}
		else if (st_lv == 4 && item1 == 0)
		{
			item1 = 1;
			toji_get_ui();
			g_icon3.SetActive(true);
			icon3.SetActive(true);
			get_item(get_ui1, it1, "不思議メガネをゲットした", "I got sunglasses", "得到了感到\r\n奇怪的眼镜", "得到了感到\r\n奇怪的眼鏡");
			sound_i = Instantiate(get_se);
		}
		else if (st_lv == 6 && item1 == 0)
		{
			item1 = 1;
			toji_get_ui();
			g_icon15.SetActive(true);
			icon15.SetActive(true);
			get_item(get_ui1, it1, "ダイナマイトをゲットした", "I got dynamite", "取得了炸药", "得到了炸藥");
			sound_i = Instantiate(get_se);
		}
		else if (st_lv == 8)
		{
			item1 = 1;
			toji_get_ui();
			// ax_syurui selects the axe. For example, 1 shows only the silver graphic and icon
			// through ono_on_off. Any value outside 0–2 fills the slot but shows no axe and no
			// message.
			if (ax_syurui == 0)
			{
				ono_on_off(g: true, s: false, n: false);
				get_item(get_ui1, it1, "金の斧をゲットした", "I got Gold ax", "取得了钱的斧子", "得到了錢的斧子");
				sound_i = Instantiate(get_se);
			}
			else if (ax_syurui == 1)
			{
				ono_on_off(g: false, s: true, n: false);
				get_item(get_ui1, it1, "銀の斧をゲットした", "I got Silver ax", "取得了银的斧子", "得到了銀的斧子");
				sound_i = Instantiate(get_se);
			}
			else if (ax_syurui == 2)
			{
				ono_on_off(g: false, s: false, n: true);
				get_item(get_ui1, it1, "普通の斧をゲットした", "I got Ordinary ax", "取得了普通的斧子", "得到了普通的斧子");
				sound_i = Instantiate(get_se);
			}
		}
		else if (st_lv == 10 && item1 == 0)
		{
			item1 = 1;
			toji_get_ui();
			g_icon10.SetActive(true);
			icon10.SetActive(true);
			// Code 7 matches mago_black, so the black scratcher (icon10) starts recorded as black.
			magonote_c = 7;
			get_item(get_ui1, it1, "孫の手（黒）をゲットした", "I got Scratcher", "取得了搔痒耙", "得到了搔癢棒");
			sound_i = Instantiate(get_se);
		}
	}

	/// <summary>
	/// Shows the pickup graphic and inventory icon for gold (g), silver (s) and ordinary (n) axes.
	/// Every call here passes exactly one true value.
	/// </summary>
	public void ono_on_off(bool g, bool s, bool n)
	{
		g_icon18.SetActive(g);
		g_icon19.SetActive(s);
		g_icon20.SetActive(n);
		icon18.SetActive(g);
		icon19.SetActive(s);
		icon20.SetActive(n);
	}

	public void doril_meirei0()
	{
		Invoke("doril_meirei1", 0.5f);
	}

	/// <summary>
	/// Overwrites slot 2 with the drill helmet and sets doril_f, whatever item2 held.
	/// </summary>
	private void doril_meirei1()
	{
		config.conf_lock = true;
		item2 = 1;
		doril_f = 1;
		toji_get_ui();
		g_icon17.SetActive(true);
		icon17.SetActive(true);
		get_item(get_ui1, it1, "ドリルメットに改造した", "I got drill　helmet", "改造成了训练安全帽", "改造成了訓練安全帽");
		sound_i = Instantiate(get_se);
	}

	public void baketu_meirei0()
	{
		Invoke("baketu_meirei1", 1.5f);
	}

	/// <summary>
	/// Fuels the bucket. Slot 2 is emptied and slot 3 becomes 2, and the plain bucket icon21 is
	/// swapped for the fueled icon22.
	/// </summary>
	private void baketu_meirei1()
	{
		item3 = 2;
		item2 = 0;
		config.conf_lock = true;
		toji_get_ui();
		g_icon22.SetActive(true);
		icon22.SetActive(true);
		icon21.SetActive(false);
		item_use = 3;
		// GameObject.Find returns null when no object named bt2 or bt3 exists, and GetComponent
		// then throws. The bt2 selection is cancelled before bt3 is selected with siyou, to match
		// item_use = 3.
		item_b item_b = GameObject.Find("bt2").GetComponent<item_b>();
		item_b.cansel();
		item_b = GameObject.Find("bt3").GetComponent<item_b>();
		item_b.siyou();
		get_item(get_ui1, it1, "バケツに燃料を入れた", "Fueled the bucket", "把燃料放入了桶", "把燃料放入了桶");
		sound_i = Instantiate(get_se);
	}

	public void baketu_meirei2()
	{
		Invoke("baketu_meirei3", 1.5f);
	}

	/// <summary>
	/// Uses up the fueled bucket 1.5 s after baketu_meirei2: it hides icon22, empties slot 3 and
	/// cancels the bt3 selection.
	/// </summary>
	private void baketu_meirei3()
	{
		icon22.SetActive(false);
		item3 = 0;
		item_b item_b = GameObject.Find("bt3").GetComponent<item_b>();
		item_b.cansel();
	}

	public void item2_st6()
	{
		config.conf_lock = true;
		item2 = 1;
		toji_get_ui();
		g_icon16.SetActive(true);
		icon16.SetActive(true);
		get_item(get_ui1, it1, "マジックハンドをゲットした", "I got Magic hand", "得到了机械", "得到了機械");
		sound_i = Instantiate(get_se);
	}

	public void item2_st9()
	{
		config.conf_lock = true;
		item2 = 1;
		toji_get_ui();
		g_icon21.SetActive(true);
		icon21.SetActive(true);
		get_item(get_ui1, it1, "バケツをゲットした", "I got bucket", "得到了桶", "得到了桶");
		sound_i = Instantiate(get_se);
	}

	public void item2_st10()
	{
		item2 = 1;
		toji_get_ui();
		config.conf_lock = true;
		g_icon23.SetActive(true);
		icon23.SetActive(true);
		get_item(get_ui1, it1, "ハンマーをゲットした", "I got hammer", "得到了铁锤", "得到了鐵錘");
		sound_i = Instantiate(get_se);
	}

	public void item3_st10()
	{
		Invoke("item3_2_st10", 1f);
	}

	/// <summary>
	/// Runs one second after item3_st10. The item4 and item5 variants below follow the same pattern
	/// with their own slots and icons.
	/// </summary>
	private void item3_2_st10()
	{
		item3 = 1;
		toji_get_ui();
		config.conf_lock = true;
		g_icon24.SetActive(true);
		icon24.SetActive(true);
		get_item(get_ui1, it1, "ロープをゲットした", "I got rope", "得到了绳索", "得到了繩索");
		sound_i = Instantiate(get_se);
	}

	public void item4_st10()
	{
		Invoke("item4_2_st10", 1f);
	}

	private void item4_2_st10()
	{
		item4 = 1;
		toji_get_ui();
		g_icon25.SetActive(true);
		icon25.SetActive(true);
		config.conf_lock = true;
		get_item(get_ui1, it1, "ムキムキグローブをゲットした", "I got gloves", "得到了手套", "得到了手套");
		sound_i = Instantiate(get_se);
	}

	public void item5_st10()
	{
		Invoke("item5_2_st10", 1f);
	}

	private void item5_2_st10()
	{
		item5 = 1;
		toji_get_ui();
		g_icon26.SetActive(true);
		icon26.SetActive(true);
		config.conf_lock = true;
		get_item(get_ui1, it1, "鎌をゲットした", "I got Sickle", "得到了镰刀", "得到了鐮刀");
		sound_i = Instantiate(get_se);
	}

	/// <summary>
	/// Each part plays the pickup sound, fills slot 2 to 5 in order and uses its own it2-it5 object.
	/// </summary>
	public void pats1()
	{
		toji_get_ui();
		icon11.SetActive(true);
		g_icon11.SetActive(true);
		item2 = 1;
		config.conf_lock = true;
		get_item(get_ui1, it2, "パーツ（ドーナツ形）をゲットした", "I got a part (donut shape)", "取得了破片", "取得了破片");
		sound_i = Instantiate(get_se);
	}

	public void pats2()
	{
		toji_get_ui();
		icon12.SetActive(true);
		g_icon12.SetActive(true);
		item3 = 1;
		config.conf_lock = true;
		get_item(get_ui1, it3, "パーツ（四角形）をゲットした", "I got a part (rectangle)", "取得了破片", "取得了破片");
		sound_i = Instantiate(get_se);
	}

	public void pats3()
	{
		toji_get_ui();
		icon13.SetActive(true);
		g_icon13.SetActive(true);
		item4 = 1;
		config.conf_lock = true;
		get_item(get_ui1, it4, "パーツ（五角形）をゲットした", "I got a part (pentagon)", "取得了破片", "取得了破片");
		sound_i = Instantiate(get_se);
	}

	public void pats4()
	{
		toji_get_ui();
		icon14.SetActive(true);
		g_icon14.SetActive(true);
		item5 = 1;
		config.conf_lock = true;
		get_item(get_ui1, it5, "パーツ（三角形）をゲットした", "I got a part (triangle)", "取得了破片", "取得了破片");
		sound_i = Instantiate(get_se);
	}

	/// <summary>
	/// Maps a 0–7 color code to a sprite color, using the same numbering as magonote_c. Any other
	/// code leaves the sprite unchanged.
	/// </summary>
	private void irotuke(int col_a, GameObject pats)
	{
		if (col_a == 0)
		{
			s_white(pats);
		}
		else if (col_a == 1)
		{
			s_red(pats);
		}
		else if (col_a == 2)
		{
			s_bulue(pats);
		}
		else if (col_a == 3)
		{
			s_yellow(pats);
		}
		else if (col_a == 4)
		{
			s_green(pats);
		}
		else if (col_a == 5)
		{
			s_orang(pats);
		}
		else if (col_a == 6)
		{
			s_parple(pats);
		}
		else if (col_a == 7)
		{
			s_black(pats);
		}
	}

	/// <summary>
	/// p_i from 1 to 4 chooses the part icon11–icon14. For example, p_i 3 with col 2 stores
	/// parts3_c = 2 and turns icon13 blue. The code is stored before painting, so an out-of-range
	/// col is kept but paints nothing. A p_i outside 1–4 changes nothing.
	/// </summary>
	public void parts_meirei(int p_i, int col)
	{
		if (p_i == 1)
		{
			parts1_c = col;
			irotuke(col, icon11);
		}
		else if (p_i == 2)
		{
			parts2_c = col;
			irotuke(col, icon12);
		}
		else if (p_i == 3)
		{
			parts3_c = col;
			irotuke(col, icon13);
		}
		else if (p_i == 4)
		{
			parts4_c = col;
			irotuke(col, icon14);
		}
	}

	/// <summary>
	/// Each color helper needs a UISprite on sp. GetComponent returns null otherwise, and setting
	/// its color then throws.
	/// </summary>
	public void s_red(GameObject sp)
	{
		sp.GetComponent<UISprite>().color = Color.red;
	}

	public void s_bulue(GameObject sp)
	{
		sp.GetComponent<UISprite>().color = Color.blue;
	}

	public void s_yellow(GameObject sp)
	{
		sp.GetComponent<UISprite>().color = Color.yellow;
	}

	public void s_green(GameObject sp)
	{
		sp.GetComponent<UISprite>().color = new Color(0f, 1f, 0f, 1f);
	}

	public void s_orang(GameObject sp)
	{
		sp.GetComponent<UISprite>().color = new Color(1f, 0.7f, 0f, 1f);
	}

	public void s_parple(GameObject sp)
	{
		sp.GetComponent<UISprite>().color = new Color(1f, 0f, 1f, 1f);
	}

	public void s_black(GameObject sp)
	{
		sp.GetComponent<UISprite>().color = new Color(0f, 0f, 0f, 1f);
	}

	public void s_white(GameObject sp)
	{
		sp.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 1f);
	}

	public void s_gray(GameObject sp)
	{
		sp.GetComponent<UISprite>().color = new Color(0.4f, 0.4f, 0.4f, 1f);
	}

	/// <summary>
	/// Each mago_* method stores its color code, shows exactly one of icon1 and icon4–icon10, and
	/// then calls magonote_col.m_col last, after the code and icons are updated.
	/// </summary>
	public void mago_red()
	{
		magonote_c = 1;
		icon1.SetActive(false);
		icon4.SetActive(true);
		icon5.SetActive(false);
		icon6.SetActive(false);
		icon7.SetActive(false);
		icon8.SetActive(false);
		icon9.SetActive(false);
		icon10.SetActive(false);
		magonote_col.m_col();
	}

	public void mago_blue()
	{
		magonote_c = 2;
		icon1.SetActive(false);
		icon4.SetActive(false);
		icon5.SetActive(true);
		icon6.SetActive(false);
		icon7.SetActive(false);
		icon8.SetActive(false);
		icon9.SetActive(false);
		icon10.SetActive(false);
		magonote_col.m_col();
	}

	public void mago_yel()
	{
		magonote_c = 3;
		icon1.SetActive(false);
		icon4.SetActive(false);
		icon5.SetActive(false);
		icon6.SetActive(true);
		icon7.SetActive(false);
		icon8.SetActive(false);
		icon9.SetActive(false);
		icon10.SetActive(false);
		magonote_col.m_col();
	}

	public void mago_green()
	{
		magonote_c = 4;
		icon1.SetActive(false);
		icon4.SetActive(false);
		icon5.SetActive(false);
		icon6.SetActive(false);
		icon7.SetActive(true);
		icon8.SetActive(false);
		icon9.SetActive(false);
		icon10.SetActive(false);
		magonote_col.m_col();
	}

	public void mago_orange()
	{
		magonote_c = 5;
		icon1.SetActive(false);
		icon4.SetActive(false);
		icon5.SetActive(false);
		icon6.SetActive(false);
		icon7.SetActive(false);
		icon8.SetActive(true);
		icon9.SetActive(false);
		icon10.SetActive(false);
		magonote_col.m_col();
	}

	public void mago_parple()
	{
		magonote_c = 6;
		icon1.SetActive(false);
		icon4.SetActive(false);
		icon5.SetActive(false);
		icon6.SetActive(false);
		icon7.SetActive(false);
		icon8.SetActive(false);
		icon9.SetActive(true);
		icon10.SetActive(false);
		magonote_col.m_col();
	}

	public void mago_white()
	{
		magonote_c = 0;
		icon1.SetActive(true);
		icon4.SetActive(false);
		icon5.SetActive(false);
		icon6.SetActive(false);
		icon7.SetActive(false);
		icon8.SetActive(false);
		icon9.SetActive(false);
		icon10.SetActive(false);
		magonote_col.m_col();
	}

	public void mago_black()
	{
		magonote_c = 7;
		icon1.SetActive(false);
		icon4.SetActive(false);
		icon5.SetActive(false);
		icon6.SetActive(false);
		icon7.SetActive(false);
		icon8.SetActive(false);
		icon9.SetActive(false);
		icon10.SetActive(true);
		magonote_col.m_col();
	}

	/// <summary>
	/// Hides all twenty pickup graphics, so only the one the caller enables next is visible in the
	/// window.
	/// </summary>
	private void toji_get_ui()
	{
		g_icon1.SetActive(false);
		g_icon2.SetActive(false);
		g_icon3.SetActive(false);
		g_icon10.SetActive(false);
		g_icon11.SetActive(false);
		g_icon12.SetActive(false);
		g_icon13.SetActive(false);
		g_icon14.SetActive(false);
		g_icon15.SetActive(false);
		g_icon16.SetActive(false);
		g_icon17.SetActive(false);
		g_icon18.SetActive(false);
		g_icon19.SetActive(false);
		g_icon20.SetActive(false);
		g_icon21.SetActive(false);
		g_icon22.SetActive(false);
		g_icon23.SetActive(false);
		g_icon24.SetActive(false);
		g_icon25.SetActive(false);
		g_icon26.SetActive(false);
	}

	/// <summary>
	/// Reveals stage 2's st2_n object. Of the four itemN_meirei1 methods, only this one also plays
	/// point_se.
	/// </summary>
	public void item2_meirei1()
	{
		st2_n.SetActive(true);
		config.conf_lock = true;
		sound_i = Instantiate(point_se);
	}

	public void item3_meirei1()
	{
		st3_n.SetActive(true);
		config.conf_lock = true;
	}

	public void item4_meirei1()
	{
		st4_n.SetActive(true);
		config.conf_lock = true;
	}

	public void item5_meirei1()
	{
		st5_n.SetActive(true);
		config.conf_lock = true;
	}

	/// <summary>
	/// jp and en are always written to the NGUI labels. The system language, compared as its enum
	/// name, chooses which text object is turned on. This method only activates those objects and
	/// never deactivates them.
	/// </summary>
	private void get_item(GameObject window, GameObject s_ui, string jp, string en, string chi, string chi2)
	{
		label_j.text = jp;
		label_e.text = en;
		config.conf_lock = true;
		window.SetActive(true);
		if ("ChineseSimplified" == Application.systemLanguage.ToString())
		{
			get_chi.SetActive(true);
			get_chi.GetComponent<TextMesh>().text = chi;
		}
		else if ("ChineseTraditional" == Application.systemLanguage.ToString())
		{
			get_chi2.SetActive(true);
			get_chi2.GetComponent<TextMesh>().text = chi2;
		}
		else
		{
			get_jpen.SetActive(true);
		}
		// Both locks are set after the window opens, and this class never clears them.
		cam_rock = true;
		button_rock = true;
	}

	public void st10_item_w0()
	{
		Invoke("st10_item_w", 1.5f);
	}

	/// <summary>
	/// Runs 1.5 s after st10_item_w0. It locks the camera and buttons the same way a pickup does,
	/// then shows st10_n3.
	/// </summary>
	private void st10_item_w()
	{
		cam_rock = true;
		button_rock = true;
		st10_n3.SetActive(true);
	}
}
