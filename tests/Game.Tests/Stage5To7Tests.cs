using System;
using UnityEngine;
using Xunit;

// Stages 5 to 7 played through the scripts: haichi places the props, taps go to chara_koudou.kidou
// as CameraMove hands them on, panel buttons get OnClick. The stage parts below are built the way
// the scripts look them up (Scenes.StageExtras).
[Collection("engine")]
public class Stage5To7Tests : IDisposable
{
	item_m im;
	chara_koudou ck;

	public Stage5To7Tests() { Engine.Reset(); Scenes.StageExtras = null; }
	public void Dispose() { Scenes.StageExtras = null; }

	static GameObject Find(string name) { return GameObject.Find(name); }
	static GameObject O(string name, GameObject parent, bool active = true, params Type[] c) { return Scenes.Obj(name, parent, active, c); }
	static T C<T>(GameObject go) { return go.GetComponent<T>(); }

	/// <summary>A haichi prop: a prefab tagged "obj" with a collider, an Animator and the given scripts.</summary>
	static GameObject Prop(string name, params Type[] c)
	{
		GameObject p = Scenes.Prefab(name, typeof(BoxCollider), typeof(Animator));
		foreach (Type t in c) p.AddComponent(t);
		p.tag = "obj";
		return p;
	}

	/// <summary>A one-shot sound prefab (plays 1 s, then removes itself).</summary>
	static GameObject Sound(string name) { return Scenes.Prefab(name, typeof(AudioSource), typeof(ochi_sound_saisei)); }

	static int Playing(string sound)
	{
		int n = 0;
		foreach (AudioSource a in UnityEngine.Object.FindObjectsOfType(typeof(AudioSource))) if (a.name == sound + "(Clone)") n++;
		return n;
	}

	/// <summary>Pieces flung by an explosion (kinematic until it goes off), set on the script's fields.</summary>
	static void Pieces(object script, GameObject parent, string prefix, int from, int to, string format = "")
	{
		for (int i = from; i <= to; i++) {
			GameObject p = O(prefix + i.ToString(format), parent, true, typeof(BoxCollider), typeof(Rigidbody), typeof(del_obj));
			p.GetComponent<Rigidbody>().isKinematic = true;
			Scenes.Set(script, p.name, p);
		}
	}

	void Play(int st_lv, Action extras)
	{
		Scenes.StageExtras = extras;
		Scenes.Play(st_lv);
		im = C<item_m>(Find("item_m"));
		ck = C<chara_koudou>(Find("ba00"));
	}

	/// <summary>A tap on a prop as CameraMove hands it on (only with the camera free and idle), then time for the walk.</summary>
	void Tap(GameObject prop, float seconds = 0.1f)
	{
		Assert.False(im.cam_rock);
		Assert.Equal(0, ck.CameraMove.tap_on);
		ck.kidou(prop, prop.transform.position);
		Engine.Run(seconds);
	}

	void CloseGet(string label_e)
	{
		Assert.True(im.get_ui1.activeSelf);
		Assert.Equal(label_e, im.label_e.text);
		Scenes.Click(Find("get_batu"));
		Engine.Run(0.6f);
	}

	void Clicks(string names)
	{
		foreach (string n in names.Split(' ')) Scenes.Click(Find(n));
	}

	void Cleared(int next)
	{
		CameraMove cm = ck != null ? ck.CameraMove : C<CameraMove>(Find("Main Camera"));
		Assert.NotNull(Find("hiyaku(Clone)"));
		Engine.Run(3);
		Assert.True(cm.ui_clear.activeSelf);
		Assert.Equal(next, PlayerPrefs.GetInt("st_lv"));
	}

	void Stage5()
	{
		haichi hc = C<haichi>(Find("haichi"));
		item_m m = C<item_m>(Find("item_m"));
		m.get_se = Sound("get_se");
		hc.door2 = Prop("door2", typeof(door2));
		door2 d = C<door2>(hc.door2);
		d.a1 = O("a1", hc.door2, false, typeof(BoxCollider));
		d.a2 = O("a2", hc.door2, false, typeof(BoxCollider));
		d.a3 = O("a3", hc.door2, false, typeof(BoxCollider));
		O("d3", hc.door2, true, typeof(Animator), typeof(BoxCollider), typeof(DoorController)).GetComponent<BoxCollider>().enabled = false;
		hc.iro_sara = Prop("iro_sara");
		O("irosara_stand", hc.iro_sara, true, typeof(BoxCollider));
		hc.jiji_red = Prop("jiji01_red", typeof(jiji));
		hc.jiji_blue = Prop("jiji01_blue", typeof(jiji));
		hc.jiji_green = Prop("jiji01_green", typeof(jiji));
		C<jiji>(hc.jiji_green).a4_pos = O("a4_pos", hc.jiji_green);
		// The colour stand window: swatches and a close button.
		foreach (string s in "s_red s_blue s_yel s_white".Split(' ')) C<col_table>(O(s, m.st5_iro, true, typeof(col_table))).item_m = m;
		Scenes.Close("iro_batu", m.st5_iro);
		// The chest window: the three part slots, the fourth part and the check button.
		st5_n n = C<st5_n>(O("st5_ok", m.st5_n, true, typeof(st5_n)));
		n.oya = m.st5_n; n.tigau = O("st5_tigau", m.st5_n, false); n.seikai = O("st5_seikai", m.st5_n, false);
		GameObject p4 = O("st5_p", m.st5_n, false, typeof(UISprite));
		for (int i = 1; i <= 3; i++) {
			st5_col c = C<st5_col>(O("a" + i, m.st5_n, true, typeof(UISprite), typeof(st5_col)));
			c.item_m = m; c.st5_n = n; c.st5_p = p4;
		}
	}

	void Stage6()
	{
		haichi hc = C<haichi>(Find("haichi"));
		item_m m = C<item_m>(Find("item_m"));
		hc.jiji_bk = Prop("jiji01_bk", typeof(jiji));
		hc.bakhatu_danboll = Prop("bakuha_danbol", typeof(bakuha));
		Pieces(C<bakuha>(hc.bakhatu_danboll), hc.bakhatu_danboll, "bakuha_obj", 0, 11, "00");
		hc.masagi.GetComponent<BoxCollider>().enabled = false;
		O("dainamaito", null, true, typeof(BoxCollider), typeof(del_obj)).transform.position = new Vector3(-2, 0, -3);
		// The switch window: nine switches and the check button.
		st6_n n = C<st6_n>(O("st6_ok", m.st6_n, true, typeof(st6_n)));
		n.oya = m.st6_n; n.item_m = m; n.config = C<config>(Find("config"));
		n.tigau = O("st6_tigau", m.st6_n, false); n.ok = O("st6_seikai", m.st6_n, false);
		for (int i = 1; i <= 9; i++) C<st6_nc>(O("art_b" + i, m.st6_n, true, typeof(UISprite), typeof(st6_nc))).st6_n = n;
	}

	void Stage7()
	{
		haichi hc = C<haichi>(Find("haichi"));
		item_m m = C<item_m>(Find("item_m"));
		hc.danbol_l2 = Prop("danbol_l_2");
		O("doril1", hc.deuzou_m);
		O("chara_pos_taihou", hc.taihou);
		pen_daial pd = C<pen_daial>(hc.pen_daial);
		for (int i = 2; i <= 4; i++) Scenes.Set(pd, "retu" + i, O("retu" + i, hc.pen_daial));
		Pieces(pd, hc.pen_daial, "pen", 1, 9);
		pd.ita = O("ita", hc.pen_daial, true, typeof(Rigidbody));
		pd.helmet = O("helmet", hc.pen_daial, true, typeof(Rigidbody));
		hc.kabe_kensa.AddComponent<bakuha>();
		Pieces(C<bakuha>(hc.kabe_kensa), hc.kabe_kensa, "bakuha_obj", 0, 17, "00");
		C<kabe_kensa>(hc.kabe_kensa).kabe_brake = O("kabe_brake", hc.kabe_kensa, false);
		C<kabe_kensa>(hc.kabe_kensa).kabe_hon = O("kabe_hon", hc.kabe_kensa);
		// The hero's ragdoll for the cannon: the hips carry taihou_hip, the heads show what was worn.
		GameObject rag = Scenes.Prefab("baba_taihou", typeof(RagdollGenerator));
		RagdollGenerator rg = C<RagdollGenerator>(rag);
		rg.t_hips = O("Hips", rag, true, typeof(Rigidbody), typeof(taihou_hip));
		C<taihou_hip>(rg.t_hips).RagdollGenerator = rg;
		rg.doril = O("doril", rag, false); rg.def = O("def", rag, false); rg.hel = O("hel", rag, false);
		C<chara_koudou>(Find("ba00")).baba_taihou = rag;
		// The tile window: four columns of four tiles, the first of each shown.
		st7_n n = C<st7_n>(O("st7_ok", m.st7_n, true, typeof(st7_n)));
		n.oya = m.st7_n; n.item_m = m; n.tigau = O("st7_tigau", m.st7_n, false); n.ok = O("st7_seikai", m.st7_n, false);
		for (int r = 1; r <= 4; r++)
			for (int k = 1; k <= 4; k++) {
				GameObject t = O("r" + r + "_" + k, m.st7_n, k == 1, typeof(st7_c));
				C<st7_c>(t).st7_n = n;
				Scenes.Set(n, "r_" + r + "_" + k, t);
			}
		// The dial window: three dials and the check button.
		st7_daial_top top = C<st7_daial_top>(O("daial_top", m.st7_daial, true, typeof(st7_daial_top)));
		top.oya = m.st7_daial; top.item_m = m; top.config = C<config>(Find("config"));
		top.tigau = O("dial_tigau", m.st7_daial, false); top.ok = O("dial_seikai", m.st7_daial, false);
		top.ok_true = Sound("ok_true");
		for (int i = 1; i <= 3; i++) {
			st7_dial d = C<st7_dial>(O("d" + i, m.st7_daial, true, typeof(Animator), typeof(st7_dial)));
			d.st7_daial_top = top;
			Scenes.Set(top, "st7_dial" + i, d);
		}
		// The statue window.
		st7_douzou dz = C<st7_douzou>(O("douzou", m.st7_douzou, true, typeof(st7_douzou)));
		dz.item_m = m; dz.item_b = C<item_b>(Find("bt1"));
		dz.douzou_seikou = O("douzou_seikou", m.st7_douzou, false); dz.douzou_def = O("douzou_def", m.st7_douzou);
		st7_douzou_c dc = C<st7_douzou_c>(O("douzou_c", m.st7_douzou, true, typeof(st7_douzou_c)));
		dc.item_m = m; dc.st7_douzou = dz;
		Scenes.Close("douzou_batu", m.st7_douzou);
	}

	[Fact]
	public void stage5_jiji_drop_the_parts_the_coloured_parts_open_the_chest_and_bring_the_potion()
	{
		// A wrong colour code on the chest window drops the basin.
		Play(5, Stage5);
		Tap(Find("takara(Clone)"), 6);
		Assert.True(im.st5_n.activeSelf);
		Scenes.Click(Find("st5_ok"));
		Assert.True(Find("st5_tigau").activeSelf);
		Engine.Run(1);
		Assert.NotNull(Find("tarai(Clone)"));

		Play(5, Stage5);
		Tap(Find("magonote(Clone)"), 6);
		CloseGet("I got Scratcher");
		Scenes.Click(Find("bt1"));
		door2 door = C<door2>(Find("door2(Clone)"));
		// Red scratcher on the red jiji: a1 shows; blue on the blue one: a2 and a3 show.
		Tap(Find("irosara_stand"));
		Clicks("s_red iro_batu");
		Engine.Run(0.6f);
		Tap(Find("jiji01_red(Clone)"), 8);
		Assert.Null(Find("jiji01_red(Clone)"));
		Assert.True(door.jiji_r);
		Assert.True(door.a1.activeSelf);
		Assert.False(door.a3.activeSelf);
		Tap(Find("irosara_stand"));
		Clicks("s_white s_blue iro_batu");
		Engine.Run(0.6f);
		Tap(Find("jiji01_blue(Clone)"), 8);
		Assert.True(door.a2.activeSelf);
		Assert.True(door.a3.activeSelf);

		// The parts: each plays the pickup sound (pats1 too); a3 lets the door d3 be tapped.
		GameObject d3 = Find("d3");
		Tap(door.a1);
		Assert.Equal(1, Playing("get_se"));
		CloseGet("I got a part (donut shape)");
		Tap(door.a2);
		CloseGet("I got a part (rectangle)");
		Assert.False(d3.GetComponent<BoxCollider>().enabled);
		Tap(door.a3);
		Assert.True(d3.GetComponent<BoxCollider>().enabled);
		CloseGet("I got a part (pentagon)");
		Tap(d3);
		Assert.Equal("d3_op", d3.GetComponent<Animator>().state);
		Assert.NotNull(Find("jiji01_green(Clone)"));
		Tap(Find("irosara_stand"));
		Clicks("s_yel iro_batu");
		Engine.Run(0.6f);
		Tap(Find("jiji01_green(Clone)"), 8);
		CloseGet("I got a part (triangle)");

		// Colours for the parts: red, blue, purple, green.
		Tap(Find("irosara_stand"));
		Clicks("bt2 s_red bt3 s_blue bt4 s_red s_blue bt5 s_blue s_yel iro_batu");
		Engine.Run(0.6f);
		Assert.Equal(new Color(1, 0, 1, 1), C<UISprite>(im.icon13).color);

		// The chest window: parts 1-3 in their colours, the green part on part 3.
		Tap(Find("takara(Clone)"), 6);
		Clicks("bt2 a1 bt3 a2 bt4 a3 bt5 a3");
		Assert.True(Find("st5_p").activeSelf);
		Assert.Equal(Color.green, C<UISprite>(Find("st5_p")).color);
		Scenes.Click(Find("st5_ok"));
		Assert.True(Find("st5_seikai").activeSelf);
		Assert.Equal("takara_o", C<Animator>(Find("takara(Clone)")).state);
		Assert.Null(Find("tarai(Clone)"));
		Engine.Run(1.6f);
		Cleared(6);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void stage6_switches_open_the_box_dynamite_blows_the_crate_magic_hand_on_the_head_brings_the_potion()
	{
		// Wrong switches drop the basin.
		Play(6, Stage6);
		Tap(Find("danbol_l(Clone)"));
		Clicks("art_b2 st6_ok");
		Assert.True(Find("st6_tigau").activeSelf);
		Engine.Run(1);
		Assert.NotNull(Find("tarai(Clone)"));

		Play(6, Stage6);
		GameObject box = Find("danbol_l(Clone)");
		Tap(box);
		Assert.True(im.st6_n.activeSelf);
		Clicks("art_b1 art_b4 art_b8");
		Assert.Equal(Color.red, C<UISprite>(Find("art_b4")).color);
		Scenes.Click(Find("st6_ok"));
		Assert.True(Find("st6_seikai").activeSelf);
		Assert.Equal("danbol_op", C<Animator>(box).state);
		Assert.False(C<BoxCollider>(box).enabled);
		// A second press on the used window changes nothing.
		Scenes.Click(Find("st6_ok"));
		Assert.Null(Find("st6_tigau"));
		Engine.Run(1.2f);
		Assert.False(im.st6_n.activeSelf);

		// The masagi draws the jiji away from the chest.
		GameObject masagi = Find("masagi(Clone)"), jiji = Find("jiji01_bk(Clone)");
		Tap(masagi, 6);
		Assert.True(Vector3.Distance(jiji.transform.position, masagi.transform.position) < 1.2f);
		Assert.True(C<BoxCollider>(Find("takara(Clone)")).enabled);

		// Dynamite on the crate.
		Tap(Find("dainamaito"), 6);
		CloseGet("I got dynamite");
		Assert.Null(Find("dainamaito"));
		Scenes.Click(Find("bt1"));
		Assert.True(ck.dainamai.activeSelf);
		GameObject crate = Find("bakuha_danbol(Clone)");
		Tap(crate, 7);
		Assert.False(C<BoxCollider>(crate).enabled);
		Assert.False(C<Rigidbody>(crate.transform.Find("bakuha_obj00").gameObject).isKinematic);
		Assert.False(ck.dainamai.activeSelf);
		Assert.Equal(1, im.item1);

		// The chest gives the magic hand; with it the head brings the potion.
		Tap(Find("takara(Clone)"), 6);
		CloseGet("I got Magic hand");
		Scenes.Click(Find("bt2"));
		Assert.True(ck.magic_hand.activeSelf);
		Tap(Find("jiji_head(Clone)"), 6);
		Cleared(7);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void stage7_tiles_dials_statue_and_cannon_with_the_drill_helmet_break_the_wall()
	{
		// A wrong dial code drops the basin.
		Play(7, Stage7);
		Tap(Find("danbol_l_2(Clone)"));
		Assert.True(im.st7_daial.activeSelf);
		Scenes.Click(Find("daial_top"));
		Assert.True(Find("dial_tigau").activeSelf);
		Assert.Equal(0, Playing("ok_true"));
		Engine.Run(1);
		Assert.NotNull(Find("tarai(Clone)"));

		Play(7, Stage7);
		pen_daial pd = C<pen_daial>(Find("pen_daial(Clone)"));
		Tap(pd.gameObject, 6);
		Assert.True(im.st7_n.activeSelf);
		Clicks("r1_1 r2_1 r2_2 r3_1 r3_2 r3_3 st7_ok");
		Assert.True(Find("st7_seikai").activeSelf);
		Engine.Run(1.8f);
		Assert.False(C<Rigidbody>(pd.pen1).isKinematic);
		Assert.False(pd.helmet.activeSelf);
		CloseGet("I got helmet");
		Scenes.Click(Find("bt1"));
		Assert.True(ck.helmet.activeSelf);

		// The dials against the rolled order: the right code opens the box with one success.
		GameObject box = Find("danbol_l_2(Clone)");
		Tap(box);
		string code = pd.retu_ran.ToString();
		for (int i = 0; i < 3; i++)
			for (int k = 1; k < code[i] - '0'; k++) Scenes.Click(Find("d" + (i + 1)));
		Scenes.Click(Find("daial_top"));
		Assert.Equal(1, Playing("ok_true"));
		Assert.Equal("danbol_op", C<Animator>(box).state);
		Engine.Run(1.2f);
		Assert.False(im.st7_daial.activeSelf);

		// The statue turns the worn helmet into the drill helmet, kept in slot 2.
		Tap(Find("deuzou_m(Clone)"));
		Scenes.Click(Find("douzou_c"));
		Assert.True(Find("douzou_seikou").activeSelf);
		Assert.Null(Find("doril1"));
		Engine.Run(0.6f);
		Assert.True(im.icon17.activeSelf);
		CloseGet("I got drill　helmet");
		Scenes.Click(Find("douzou_batu"));
		Engine.Run(0.6f);
		Scenes.Click(Find("bt2"));
		Assert.True(ck.dori_helmet.activeSelf);
		// The helmet's button is spent: pressing it keeps the drill helmet on.
		Scenes.Click(Find("bt1"));
		Assert.False(ck.helmet.activeSelf);
		Assert.True(ck.dori_helmet.activeSelf);

		// The cannon fires the hero into the wall; with the drill helmet it breaks and the stage clears.
		GameObject kabe = Find("kabe_kensa(Clone)");
		Tap(Find("taihou(Clone)"), 8);
		Assert.Null(Find("ba00"));
		GameObject rag = Find("baba_taihou(Clone)");
		Assert.True(rag.transform.Find("doril").gameObject.activeSelf);
		Engine.Frame();
		rag.transform.Find("Hips").SendMessage("OnTriggerEnter", C<BoxCollider>(kabe));
		Assert.True(kabe.transform.Find("kabe_brake").gameObject.activeSelf);
		Assert.False(kabe.transform.Find("kabe_hon").gameObject.activeSelf);
		Engine.Run(1.1f);
		Assert.False(C<Rigidbody>(kabe.transform.Find("bakuha_obj17").gameObject).isKinematic);
		Cleared(8);
		Assert.Equal(0, PlayerPrefs.GetInt("game_over"));
		Assert.All(Engine.Errors, e => Assert.Contains("child_kaijyo", e));
	}
}
