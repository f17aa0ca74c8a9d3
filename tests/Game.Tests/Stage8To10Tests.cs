using System;
using System.Reflection;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class Stage8To10Tests : IDisposable
{
	item_m im;
	chara_koudou ck;
	CameraMove cm;

	public Stage8To10Tests() { Engine.Reset(); }
	public void Dispose() { Scenes.StageExtras = null; }

	static GameObject F(string name) { return GameObject.Find(name); }
	static GameObject O(string name, GameObject parent, bool active = true, params Type[] c) { return Scenes.Obj(name, parent, active, c); }
	static T C<T>(string name) where T : Component { return F(name).GetComponent<T>(); }
	static void Set(object o, string field, object v)
	{
		FieldInfo f = o.GetType().GetField(field);
		if (f != null && f.FieldType.IsInstanceOfType(v)) f.SetValue(o, v);
	}

	/// <summary>A tappable prop (BoxCollider) at a local position under parent.</summary>
	static GameObject Prop(string name, GameObject parent, float x, float z, params Type[] c)
	{
		GameObject go = O(name, parent, true, c);
		go.AddComponent<BoxCollider>();
		go.transform.localPosition = new Vector3(x, 0, z);
		return go;
	}

	/// <summary>A panel's judge (OnClick) and its buttons (UISprite), wired both ways as the panel's fields name them.</summary>
	static Component Judge<TJ, TB>(GameObject panel, string judge, string buttons)
	{
		Component j = O(judge, panel, true, typeof(TJ)).GetComponent(typeof(TJ));
		Set(j, "oya", panel); Set(j, "item_m", C<item_m>("item_m")); Set(j, "config", C<config>("config"));
		Set(j, "tigau", O("tigau", panel, false)); Set(j, "ok", O("ok", panel, false));
		foreach (string b in buttons.Split(' ')) {
			GameObject go = O(b, panel, true, typeof(UISprite), typeof(TB));
			Set(go.GetComponent(typeof(TB)), typeof(TJ).Name, j); Set(go.GetComponent(typeof(TB)), "item_m", C<item_m>("item_m"));
			Set(j, b, go); Set(j, b, go.GetComponent(typeof(TB))); Set(j, "o_" + b, go);
		}
		return j;
	}

	/// <summary>Loads the stage with its own scene parts.</summary>
	void Play(int st_lv, Action extras)
	{
		Scenes.StageExtras = extras;
		Scenes.Play(st_lv);
		im = C<item_m>("item_m");
		ck = C<chara_koudou>("ba00");
		cm = C<CameraMove>("Main Camera");
	}

	/// <summary>A tap as CameraMove hands it on: camera unlocked, no walk under way, an enabled collider under a root tagged "obj".</summary>
	void Tap(GameObject go, float seconds = 6)
	{
		Assert.False(im.cam_rock);
		Assert.Equal(0, cm.tap_on);
		Assert.True(go.GetComponent<Collider>().enabled);
		Assert.Equal("obj", go.transform.root.tag);
		ck.kidou(go, go.transform.position);
		Engine.Run(seconds);
	}

	/// <summary>A wrong answer: the panel says so and the basin appears above the hero.</summary>
	void BasinDrops()
	{
		Assert.True(F("tigau").activeSelf);
		Engine.Run(1.5f);
		Assert.Equal(new Vector3(ck.transform.position.x, 4, ck.transform.position.z), F("tarai(Clone)").transform.position);
	}

	static GameObject Kid(GameObject panel, string name) { return panel.transform.Find(name).gameObject; }

	static void Click(string name, float seconds = 0)
	{
		Scenes.Click(F(name));
		Engine.Run(seconds);
	}

	static void Stage8()
	{
		haichi hc = C<haichi>("haichi");
		item_m im = C<item_m>("item_m");
		hc.danbol_st8 = Scenes.Prefab("danbol_l_st8", typeof(BoxCollider), typeof(Animator));
		hc.danbol_st8.tag = "obj";
		ono_dai dai = hc.ono_dai.GetComponent<ono_dai>();
		dai.gou = O("gou", hc.ono_dai, false);
		dai.muyo = O("muyo", hc.ono_dai, false);
		pool pl = hc.pool.GetComponent<pool>();
		pl.st8_jiji = O("st8_jiji", hc.pool, false, typeof(Animator), typeof(st8_jiji));
		pl.st8_jiji.GetComponent<st8_jiji>().book = pl.st8_book = O("st8_book", hc.pool, false);
		foreach (string part in "jiji_head jiji_r_arm jiji_l_arm".Split(' ')) Prop(part, pl.st8_jiji, 0, -1);

		ono_ui ui = O("ono_ui", im.st8_ono, true, typeof(ono_ui)).GetComponent<ono_ui>();
		ui.gouyoku = O("gouyoku", im.st8_ono, false);
		ui.muyoku = O("muyoku", im.st8_ono, false);
		get_ui close = Scenes.Close("ono_batu", im.st8_ono);
		close.ono_ui = ui;
		foreach (string ax in "ono_g ono_s ono_n".Split(' ')) {
			ono_ui_c b = O(ax, im.st8_ono, true, typeof(ono_ui_c)).GetComponent<ono_ui_c>();
			b.ono_ui = ui; b.item_m = im; b.get_ui = close;
			Set(ui, ax, b.gameObject);
		}
		Judge<st6_n, st6_nc>(im.st8_n, "st6_ok", "art_b1 art_b2 art_b3 art_b4 art_b5 art_b6 art_b7 art_b8 art_b9");
	}

	[Fact]
	public void stage8_axe_by_the_stand_rule_then_switches_2_3_4_9_open_the_chest_and_the_potion()
	{
		Play(8, Stage8);
		ono_dai dai = C<ono_dai>("ono_dai(Clone)");
		Tap(F("ono_dai(Clone)"));
		Assert.True(im.st8_ono.activeSelf);
		Assert.Equal(dai.yokubou == 1, F("gouyoku") != null);
		Assert.Equal(dai.yokubou == 2, F("muyoku") != null);

		// The silver axe; a second pick in the same window is refused.
		Click("ono_s");
		Click("ono_g");
		Assert.Equal(1, im.ax_syurui);
		Assert.Equal("I got Silver ax", im.label_e.text);
		Assert.True(im.icon19.activeSelf && !im.icon18.activeSelf);
		Click("get_batu", 1.5f);
		Assert.False(im.st8_ono.activeSelf);
		Click("bt1");
		Assert.True(F("ax_s").activeSelf);

		// The axe thrown into the pool brings the old man; silver is right on the left arm of the gold-greedy one, else the right.
		Tap(F("pool(Clone)"), 9);
		Assert.Equal(0, im.item1);
		Assert.Null(F("ax_s"));
		Tap(F(dai.yokubou == 1 ? "jiji_l_arm" : "jiji_r_arm"), 8);
		Assert.True(F("st8_book").activeSelf);
		Assert.Equal("danbol_op", C<Animator>("danbol_l_st8(Clone)").state);
		Assert.Equal(0, PlayerPrefs.GetInt("game_over"));

		Tap(F("takara(Clone)"));
		Assert.True(im.st8_n.activeSelf);
		Click("art_b1");
		Click("art_b1");
		Assert.Equal(Color.white, C<UISprite>("art_b1").color);
		foreach (string b in "art_b2 art_b3 art_b4 art_b9".Split(' ')) Click(b);
		Click("st6_ok");
		Assert.True(F("ok").activeSelf);
		Engine.Run(2);
		Assert.False(im.st8_n.activeSelf);
		Assert.Equal("takara_o", C<Animator>("takara(Clone)").state);
		Assert.NotNull(F("hiyaku(Clone)"));
		Engine.Run(3);
		Assert.True(cm.ui_clear.activeSelf);
		Assert.Equal(9, PlayerPrefs.GetInt("st_lv"));
		Assert.Empty(Engine.Errors);

		// Again, with a wrong switch: the basin drops on the hero.
		Play(8, Stage8);
		Tap(F("takara(Clone)"));
		Click("art_b1");
		Click("st6_ok");
		BasinDrops();
		Assert.False(im.st8_n.activeSelf);
		Assert.Empty(Engine.Errors);
	}

	static void Stage9()
	{
		haichi hc = C<haichi>("haichi");
		item_m im = C<item_m>("item_m");
		hc.jiji_bk = Scenes.Prefab("jiji01_bk", typeof(BoxCollider), typeof(Animator), typeof(jiji));
		hc.book = Scenes.Prefab("book_stand", typeof(BoxCollider));
		hc.tana = Scenes.Prefab("st9tana", typeof(BoxCollider));
		hc.rocket = Scenes.Prefab("roket", typeof(BoxCollider), typeof(rocket_f));
		hc.rocket.GetComponent<rocket_f>().mot_obj = O("mot_obj", hc.rocket, true, typeof(Animator));
		hc.rocket.GetComponent<rocket_f>().eff = O("rocket_eff", hc.rocket, false);
		hc.pen_st9 = Scenes.Prefab("pen_tate_st9", typeof(BoxCollider), typeof(pen_tate_st9));
		for (int i = 1; i <= 16; i++) Set(hc.pen_st9.GetComponent<pen_tate_st9>(), "pen" + i, O("pen" + i, hc.pen_st9, false, typeof(BoxCollider), typeof(Rigidbody), typeof(del_obj)));
		O("yarioya", hc.yari_st9, true, typeof(BoxCollider), typeof(Animator)).GetComponent<BoxCollider>().enabled = false;
		// The pipes: four colours side by side in depth, the exit dokan_h and the bucket and fuel drum in the room behind it.
		hc.dokan = Scenes.Prefab("dokan_all", typeof(Animator), typeof(dokan_ani));
		string[] pipes = { "dokan_b", "dokan_g", "dokan_r", "dokan_y" };
		for (int i = 0; i < 4; i++) Prop(pipes[i], hc.dokan, 3, -2 - 1.5f * i, typeof(Animator));
		Prop("dokan_h", hc.dokan, -10, -3);
		Prop("dokan_bk", hc.dokan, -12, -5);
		Prop("baketu", hc.dokan, -11, -3, typeof(del_obj));
		Prop("sekiyu", hc.dokan, -7.5f, -3);
		O("dokan_center", hc.dokan).transform.localPosition = new Vector3(2.5f, 0, 0);
		foreach (GameObject p in new[] { hc.jiji_bk, hc.book, hc.tana, hc.rocket, hc.pen_st9, hc.dokan }) p.tag = "obj";
		Prop("dainamaito", null, 1.5f, -3, typeof(del_obj)).tag = "obj";
		chara_koudou ck = C<chara_koudou>("ba00");
		ck.baba_taihou = Scenes.Prefab("baba_taihou", typeof(RagdollGenerator));
		O("Hips", ck.baba_taihou, true, typeof(Rigidbody));

		st9_roket gauge = O("gauge", im.st9_rocket, true, typeof(st9_roket)).GetComponent<st9_roket>();
		gauge.item_m = im;
		for (int i = 1; i <= 8; i++) Set(gauge, "memori" + i, O("memori" + i, im.st9_rocket, true, typeof(UISprite)));
		Scenes.Close("rk_batu", im.st9_rocket);
		st9_hon_moji hon = O("hon", im.st9_hon, true, typeof(st9_hon_moji)).GetComponent<st9_hon_moji>();
		hon.item_m = im;
		for (int i = 1; i <= 8; i++) Set(hon, "h" + i, O("h" + i, im.st9_hon, true, typeof(UILabel)).GetComponent<UILabel>());
		Scenes.Close("hon_batu", im.st9_hon);
		Judge<st9_n, st9_nc>(im.st9_n, "st9_ok", "jiji_g jiji_r jiji_b jiji_y");
		Judge<st9_tana, st9_tana_c>(im.st9_tana, "tana_ok", "a1 a2 a3 a4 b1 b2 b3 b4 c1 c2 c3 c4 d1 d2 d3 d4");
		Scenes.Close("st9_batu", im.st9_rocket2);
	}

	/// <summary>Stage 9 up to the open shelf: the star gauge, the dynamite on the pen stand, the colour box, the book; returns the slot the book names.</summary>
	string ToTheShelf()
	{
		Tap(F("roket(Clone)"));
		int stars = im.st9_memori;
		Assert.Equal(new Color(1, 0.7f, 0), C<UISprite>("memori" + stars).color);
		if (stars < 8) Assert.Equal(Color.white, C<UISprite>("memori" + (stars + 1)).color);
		Click("rk_batu", 0.6f);

		// The dynamite blows up the pen stand: the pens left show the colour that opens the box.
		Tap(F("dainamaito"));
		Assert.Equal("I got dynamite", im.label_e.text);
		Click("get_batu", 0.6f);
		Click("bt1");
		Assert.True(ck.dainamai.activeSelf);
		Tap(F("pen_tate_st9(Clone)"), 8);
		Assert.False(ck.dainamai.activeSelf);
		int colour = C<pen_tate_st9>("pen_tate_st9(Clone)").anser;
		Tap(F("danbol_l(Clone)"));
		Click(colour == 1 ? "jiji_b" : "jiji_r");
		Click(new[] { "", "jiji_r", "jiji_b", "jiji_g", "jiji_y" }[colour]);
		Assert.Equal(Color.white, C<UISprite>(colour == 1 ? "jiji_b" : "jiji_r").color);
		Click("st9_ok", 1.5f);
		Assert.Equal("danbol_op", C<Animator>("danbol_l(Clone)").state);

		// The book line for the gauge's star count names the shelf slot.
		Tap(F("book_stand(Clone)"));
		int slot = im.st9_hon_anser;
		string code = "ABCD"[(slot - 1) / 4] + "" + ((slot - 1) % 4 + 1);
		Assert.Equal(stars + "." + code, C<UILabel>("h" + stars).text);
		Click("hon_batu", 0.6f);
		Tap(F("st9tana(Clone)"));
		return code.ToLower();
	}

	[Fact]
	public void stage9_gauge_pens_book_shelf_pipe_bucket_and_fuel_launch_the_rocket()
	{
		Play(9, Stage9);
		string slot = ToTheShelf();
		Click(slot == "a1" ? "a2" : "a1");
		Click(slot);
		Assert.Equal(new Color(0.2f, 0.2f, 0.2f), C<UISprite>(slot == "a1" ? "a2" : "a1").color);
		Click("tana_ok", 5.5f);
		string pipe = "dokan_" + "bgry"[ck.dokan_seikai - 1];
		Assert.Equal(pipe, C<Animator>("dokan_all(Clone)").state);

		// Through the pipe the shelf names to the room with the bucket and the fuel drum, and back to the rocket.
		Tap(F(pipe), 13);
		Assert.Equal(-10, ck.transform.position.x, 1);
		Tap(F("baketu"));
		Assert.Equal("I got bucket", im.label_e.text);
		Click("get_batu", 0.6f);
		Click("bt2");
		Tap(F("sekiyu"), 8);
		Assert.Equal("Fueled the bucket", im.label_e.text);
		Assert.Equal(2, im.item3);
		Click("get_batu", 0.6f);
		// Off, the dynamite on, then a swap straight to the fuelled bucket shows it; a swap away hides it.
		Click("bt3"); Click("bt1"); Click("bt3");
		Assert.True(ck.baketu.activeSelf);
		Assert.False(ck.dainamai.activeSelf);
		Click("bt1");
		Assert.False(ck.baketu.activeSelf);
		Click("bt3");
		Tap(F("dokan_h"), 14);
		Tap(F("roket(Clone)"), 4);
		Assert.True(im.st9_rocket2.activeSelf);
		Click("st9_batu", 1.5f);
		Assert.True(F("rocket_eff").activeSelf);
		Engine.Run(9);
		Assert.NotNull(F("baba_taihou(Clone)"));
		Assert.True(cm.ui_clear.activeSelf);
		Assert.Equal(10, PlayerPrefs.GetInt("st_lv"));
		Assert.Empty(Engine.Errors);

		// Again, the shelf answered with no slot chosen: the basin drops.
		Play(9, Stage9);
		Tap(F("st9tana(Clone)"));
		Click("tana_ok");
		BasinDrops();
		Assert.False(im.st9_tana.activeSelf);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void a_tap_on_the_exit_pipe_from_inside_the_right_pipe_arms_no_spear_trap()
	{
		// Into the pipe the shelf names at once, while the camera still pans to the pipes: the pan's end frees the taps.
		Play(9, Stage9);
		Click(ToTheShelf());
		Click("tana_ok");
		Tap(F("dokan_" + "bgry"[ck.dokan_seikai - 1]), 5.2f);
		Tap(F("dokan_h"), 0.5f);
		Assert.False(F("yarioya").GetComponent<BoxCollider>().enabled);
		Assert.Equal(0, cm.tap_on);
		Assert.Empty(Engine.Errors);
	}

	static void Stage10()
	{
		haichi hc = C<haichi>("haichi");
		item_m im = C<item_m>("item_m");
		hc.jiji_bk = Scenes.Prefab("jiji01_bk", typeof(BoxCollider), typeof(Animator), typeof(jiji));
		// The giant mushroom: its foot to walk to, left of the old man, its cap to jump on (the rope shows there), the black scratcher on it.
		Prop("daikinoko", hc.kinko, -3, 0);
		GameObject cap = Prop("kino_top", hc.kinko, -3, 0, typeof(Animator), typeof(kinoko_top));
		cap.GetComponent<kinoko_top>().tuna = O("tuna", cap, false);
		O("magonote_bk", hc.kinko);
		hc.dokan_all = Scenes.Prefab("dokan_all_st10", typeof(dokan_all_st10));
		dokan_all_st10 all = hc.dokan_all.GetComponent<dokan_all_st10>();
		string[] pipes = { "dokan_y", "dokan_r", "dokan_g", "dokan_b", "dokan_h", "dokan_bk" };
		for (int i = 0; i < pipes.Length; i++) Prop(pipes[i], hc.dokan_all, 2 * i - 1, -2, typeof(Animator));
		all.dokan_h = Kid(hc.dokan_all, "dokan_h");
		foreach (string c in "red green blue".Split(' ')) Set(all, "jiji_" + c, Prop("jijidokan_" + c, hc.dokan_all, 0, -4, typeof(Animator), typeof(jiji)));
		foreach (GameObject p in new[] { hc.jiji_bk, hc.kinko, hc.dokan_all }) p.tag = "obj";

		Judge<st10_n, st10_nc>(im.st10_n, "st10_ok", "r_up r_dw l_up l_dw");
		st10_n2 pictures = (st10_n2)Judge<st10_n2, st10_n2c>(im.st10_n2, "st10_n2_ok", "art_b1 art_b2 art_b3 art_b4 art_b5 art_b6 art_b7 art_b8 art_b9");
		for (int i = 1; i <= 9; i++) Set(pictures, "b" + i, Kid(im.st10_n2, "art_b" + i));
		pictures.buck_col = O("buck_col", im.st10_n2, true, typeof(UISprite));
		st10_n3 tools = (st10_n3)Judge<st10_n3, st10_n3c>(im.st10_n3, "st10_n3_ok", "o_rope o_tebukuro o_kama");
		tools.o_tebu = Kid(im.st10_n3, "o_tebukuro");
		tools.erabe = O("erabe", im.st10_n3, false);
	}

	/// <summary>The picture st10_n2 wants for its background colour and the old man's sign st10_aizu.</summary>
	int Picture()
	{
		Color back = C<UISprite>("buck_col").color;
		int col = back == Color.red ? 0 : back == Color.blue ? 1 : 2;
		return new[,] { { 1, 4, 3 }, { 4, 3, 1 }, { 3, 1, 4 } }[col, im.st10_aizu - 1];
	}

	[Fact]
	public void stage10_flags_open_the_chest_the_hammer_opens_the_pipes_the_picture_the_box_and_the_rope_brings_the_potion()
	{
		// Up on the mushroom: five seconds later the black scratcher is handed over.
		Play(10, Stage10);
		Tap(F("daikinoko"));
		Engine.Run(5);
		Assert.False(Kid(F("kinko(Clone)"), "magonote_bk").activeSelf);
		Assert.Equal(7, im.magonote_c);
		Assert.True(im.icon10.activeSelf);
		Click("get_batu", 0.6f);
		// Off the mushroom again: a tap on its foot.
		Tap(F("daikinoko"), 5.5f);

		// The black scratcher cuts the old man down; his flag signs, in the order st10_tebata rolled, open the chest.
		Click("bt1");
		Tap(F("jiji01_bk(Clone)"), 11);
		Assert.True(im.st10_n.activeSelf);
		foreach (string flag in new[] { "", "l_up r_dw r_up l_dw", "r_dw l_up r_up l_dw", "r_up l_dw l_up r_dw" }[im.st10_tebata].Split(' ')) Click(flag);
		Click("st10_ok");
		Assert.True(F("ok").activeSelf);
		Engine.Run(3.2f);
		Assert.Equal("takara_o", C<Animator>("takara(Clone)").state);
		Assert.Equal("I got hammer", im.label_e.text);
		Click("get_batu", 0.6f);

		// The hammer on the yellow pipe opens all the pipes; the old men show the sign st10_aizu rolled.
		Click("bt2");
		Assert.True(ck.ba_hammer.activeSelf);
		Tap(F("dokan_y"), 12);
		Assert.Equal("dokan_s10_ys", C<Animator>("dokan_y").state);
		Assert.Equal(new[] { "", "waka_jiji_sword", "waka_jiji_lemon", "waka_jiji_tomato" }[im.st10_aizu], C<Animator>("jijidokan_red").state);

		Tap(F("danbol_l(Clone)"));
		int right = Picture();
		Click("art_b" + (right % 9 + 1));
		Click("art_b" + right);
		Assert.Equal(Color.white, C<UISprite>("art_b" + (right % 9 + 1)).color);
		Click("st10_n2_ok", 2);
		Assert.Equal("danbol_op", C<Animator>("danbol_l(Clone)").state);
		Assert.True(im.st10_n3.activeSelf);

		// The tools panel wants a choice first; the rope it is.
		Click("st10_n3_ok");
		Assert.True(F("erabe").activeSelf);
		Engine.Run(1.1f);
		Assert.Null(F("erabe"));
		Click("o_rope");
		Click("st10_n3_ok", 1.2f);
		Assert.Equal("I got rope", im.label_e.text);
		Assert.False(im.st10_n3.activeSelf);
		Click("get_batu", 0.6f);
		Click("bt3");
		Assert.True(ck.rope.activeSelf);

		// With the rope, up on the mushroom and off its cap: the rope holds and the potion comes.
		Tap(F("daikinoko"), 14);
		Tap(F("kino_top"), 2);
		Assert.True(F("tuna").activeSelf);
		Engine.Run(9);
		Assert.NotNull(F("hiyaku(Clone)"));
		Assert.True(cm.ui_clear.activeSelf);
		Assert.Equal(10, PlayerPrefs.GetInt("sintyoku"));
		Assert.Equal(0, PlayerPrefs.GetInt("game_over"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void the_chosen_picture_pressed_again_is_deselected_and_the_empty_answer_drops_the_basin()
	{
		Play(10, Stage10);
		Tap(F("danbol_l(Clone)"));
		st10_n2 pictures = C<st10_n2>("st10_n2_ok");
		string right = "art_b" + Picture();
		Click(right);
		Assert.Equal(Color.red, C<UISprite>(right).color);
		Click(right);
		Assert.Equal(0, pictures.g_bangou);
		Assert.Equal(Color.white, C<UISprite>(right).color);
		Click("st10_n2_ok");
		BasinDrops();
		Assert.Equal("", C<Animator>("danbol_l(Clone)").state);
		Assert.Empty(Engine.Errors);
	}
}
