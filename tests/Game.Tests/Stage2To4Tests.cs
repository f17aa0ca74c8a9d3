/*
 * Plays stages 2, 3 and 4 through their puzzles on both winning and losing paths, calling
 * Scenes.Play again where a test covers several outcomes. Each test first sets Scenes.StageExtras
 * to its stage's hook, which fits props into haichi and builds the dial, row or page panels.
 * Dispose clears the hook so it does not carry into the next test. Find, Im, Ck and Cm look
 * objects up by name on every use, so they follow a replayed stage's objects.
 */
using System;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class Stage2To4Tests : IDisposable
{
	public Stage2To4Tests() { Engine.Reset(); }
	public void Dispose() { Scenes.StageExtras = null; }

	static GameObject Find(string name) { return GameObject.Find(name); }
	static GameObject In(GameObject parent, string name) { return parent.transform.Find(name).gameObject; }
	static item_m Im { get { return Find("item_m").GetComponent<item_m>(); } }
	static chara_koudou Ck { get { return Find("ba00").GetComponent<chara_koudou>(); } }
	static CameraMove Cm { get { return Find("Main Camera").GetComponent<CameraMove>(); } }

	/// <summary>Replaces haichi's prefab for a field, tagged "obj" as the stage props are.</summary>
	static GameObject Prop(string field, string name, params Type[] comps)
	{
		// GetField finds only public fields and returns null for an unknown name, so a misspelled
		// field fails here with a NullReferenceException.
		GameObject p = Scenes.Prefab(name, comps);
		p.tag = "obj";
		typeof(haichi).GetField(field).SetValue(Find("haichi").GetComponent<haichi>(), p);
		return p;
	}

	/// <summary>st2_n's dial panel as stages 2 and 4 have it: the OK button, its labels and marks, the frames (st2_2).</summary>
	static void Dials(GameObject panel, string ok, params string[] frames)
	{
		// Each of the five label fields is set by reflection to a UILabel child with the same
		// name. tigau and seikou start hidden, and every frame's st2_2 points back to this OK
		// button.
		st2_n n = Scenes.Obj(ok, panel, true, typeof(st2_n)).GetComponent<st2_n>();
		n.item_m = Im; n.oya = panel;
		n.tigau = Scenes.Obj("tigau", panel, false);
		n.seikou = Scenes.Obj("seikou", panel, false);
		foreach (string f in "o_label r_label o1_label o2_label o3_label".Split(' '))
			typeof(st2_n).GetField(f).SetValue(n, Scenes.Obj(f, panel, true, typeof(UILabel)).GetComponent<UILabel>());
		foreach (string f in frames) Scenes.Obj(f, panel, true, typeof(st2_2)).GetComponent<st2_2>().st2_n = n;
	}

	static void Dial(GameObject panel, string frame, int times)
	{
		// Each click steps the frame's digit once; on stage 2, nine clicks leave r_label at "9".
		for (int i = 0; i < times; i++) Scenes.Click(In(panel, frame));
	}

	/// <summary>A tap handed on as CameraMove does (stage 2's chest pivot lies under the floor's top, so a ray at it hits the floor).</summary>
	static void HandOn(GameObject prop)
	{
		// Both locks must be clear first, so that a leftover panel or earlier tap cannot decide
		// the outcome of the handed-on tap.
		Assert.False(Im.cam_rock);
		Assert.Equal(0, Cm.tap_on);
		Ck.kidou(prop, prop.transform.position);
	}

	/// <summary>The basin lands on the hero: the host's trigger message.</summary>
	static void BasinHits()
	{
		// The basin clone's BoxCollider is passed as the argument. The 2.5 s let the death screen
		// or the potion follow.
		Find("ba00").SendMessage("OnTriggerEnter", Find("tarai(Clone)").GetComponent<BoxCollider>());
		Engine.Run(2.5f);
	}

	static void TakeItem(string english)
	{
		// The get panel must show the expected English text. Closing it and clicking bt1 selects
		// the item, which leaves item1 at 2.
		Assert.True(Im.get_ui1.activeSelf);
		Assert.Equal(english, Im.label_e.text);
		Scenes.Click(Find("get_batu"));
		Engine.Run(0.6f);
		Scenes.Click(Find("bt1"));
		Assert.Equal(2, Im.item1);
	}

	static void Stage2Extras()
	{
		// Adds the two posters and the h_ui close button, and gives the dial panel the o_waku and
		// r_waku frames.
		Prop("kabe_e1", "hin21", typeof(BoxCollider));
		Prop("kabe_e2", "hin22", typeof(BoxCollider));
		Scenes.Close("h_batu", Ck.h_ui);
		Dials(Im.st2_n, "st2_ok", "o_waku", "r_waku");
	}

	[Fact]
	public void stage2_posters_dials_8_9_open_the_chest_and_the_helmet_survives_the_button_basin()
	{
		Scenes.StageExtras = Stage2Extras;
		Scenes.Play(2);
		// Each poster opens h_ui with its own material, mat1 and then mat2, and h_batu closes the
		// panel within 0.6 s.
		Scenes.Tap(Find("hin21(Clone)"));
		Engine.Run(0.1f);
		Assert.True(Ck.h_ui.activeSelf);
		Assert.Equal("mat1", Ck.h_uim.GetComponent<MeshRenderer>().material.name);
		Scenes.Click(In(Ck.h_ui, "h_batu"));
		Engine.Run(0.6f);
		Scenes.Tap(Find("hin22(Clone)"));
		Engine.Run(0.1f);
		Assert.Equal("mat2", Ck.h_uim.GetComponent<MeshRenderer>().material.name);
		Scenes.Click(In(Ck.h_ui, "h_batu"));
		Engine.Run(0.6f);
		Assert.False(Ck.h_ui.activeSelf);

		// Wrong dials (8, 8): the basin drops on the hero, who has no helmet and dies.
		GameObject dials = Im.st2_n;
		HandOn(Find("takara(Clone)"));
		Engine.Run(5);
		Assert.True(dials.activeSelf);
		Dial(dials, "o_waku", 8);
		Dial(dials, "r_waku", 8);
		Scenes.Click(In(dials, "st2_ok"));
		Assert.True(In(dials, "tigau").activeSelf);
		Engine.Run(1.2f);
		Assert.False(dials.activeSelf);
		// The basin is expected at height 4 before it is made to hit.
		Assert.Equal(4f, Find("tarai(Clone)").transform.position.y);
		BasinHits();
		Assert.True(Cm.ui_dead.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("game_over"));
		Assert.Empty(Engine.Errors);

		Scenes.Play(2);
		dials = Im.st2_n;
		HandOn(Find("takara(Clone)"));
		Engine.Run(5);
		// 8 and 9 is the accepted code. seikou shows, and 3.3 s later the chest is in takara_o and
		// the helmet is offered.
		Dial(dials, "o_waku", 8);
		Dial(dials, "r_waku", 9);
		Assert.Equal("9", In(dials, "r_label").GetComponent<UILabel>().text);
		Scenes.Click(In(dials, "st2_ok"));
		Assert.True(In(dials, "seikou").activeSelf);
		Engine.Run(3.3f);
		Assert.Equal("takara_o", Find("takara(Clone)").GetComponent<Animator>().state);
		TakeItem("I got helmet");
		Assert.True(Ck.helmet.activeSelf);

		// The button: the basin falls, the helmet takes it and the potion appears.
		Scenes.Tap(Find("botton(Clone)"));
		// The basin is expected 6.5 s after the button tap. With the helmet on, the hit leaves
		// ui_dead hidden, and the clear screen follows within 1.5 s with st_lv 3 saved.
		Engine.Run(6.5f);
		Assert.NotNull(Find("tarai(Clone)"));
		BasinHits();
		Assert.False(Cm.ui_dead.activeSelf);
		Assert.NotNull(Find("hiyaku(Clone)"));
		Engine.Run(1.5f);
		Assert.True(Cm.ui_clear.activeSelf);
		Assert.Equal(3, PlayerPrefs.GetInt("st_lv"));
		Assert.Empty(Engine.Errors);
	}

	static void Stage3Extras()
	{
		// Five children are placed under the pen stand with colliders off and kinematic bodies.
		// The pens fill the fields named after them, and magonote2(Clone) fills magonote. The row
		// panel gets twelve marks, from p_c1 to p_l4, each tied to the OK button.
		haichi hc = Find("haichi").GetComponent<haichi>();
		pen_tate pt = hc.pen_tate.GetComponent<pen_tate>();
		foreach (string n in "pen1 pen2 pen3 pen4 magonote2(Clone)".Split(' ')) {
			GameObject c = Scenes.Obj(n, hc.pen_tate, true, typeof(BoxCollider), typeof(Rigidbody), typeof(del_obj));
			c.GetComponent<BoxCollider>().enabled = false;
			c.GetComponent<Rigidbody>().isKinematic = true;
			typeof(pen_tate).GetField(n.StartsWith("pen") ? n : "magonote").SetValue(pt, c);
		}
		Prop("jiji", "jiji01", typeof(BoxCollider), typeof(Animator), typeof(jiji));
		GameObject rows = Im.st3_n;
		st3_ok ok = Scenes.Obj("st3_ok", rows, true, typeof(st3_ok)).GetComponent<st3_ok>();
		ok.item_m = Im; ok.oya = rows;
		ok.tigau = Scenes.Obj("tigau", rows, false);
		ok.seikai = Scenes.Obj("seikai", rows, false);
		foreach (char c in "crl")
			for (int i = 1; i <= 4; i++)
				Scenes.Obj("p_" + c + i, rows, true, typeof(UISprite), typeof(st3_n)).GetComponent<st3_n>().st3_ok = ok;
	}

	/// <summary>Stage 3 up to the row panel: the pen stand drops the scratcher, it beats the jiji, the chest opens its panel.</summary>
	static int[] Stage3Rows()
	{
		Scenes.Play(3);
		Scenes.Tap(Find("pen_tate(Clone)"));
		Engine.Run(2);
		// The scratcher clone is gone once the item is offered, and the chest's collider is still
		// off at this point.
		Assert.Null(Find("magonote2(Clone)"));
		TakeItem("I got Scratcher");
		Assert.False(Find("takara(Clone)").GetComponent<BoxCollider>().enabled);
		Scenes.Tap(Find("jiji01(Clone)"));
		Engine.Run(8);
		Assert.Null(Find("jiji01(Clone)"));
		// The chest: the hero walks up to it and it opens the row panel.
		Vector3 chest = Find("takara(Clone)").transform.position;
		Scenes.Tap(Find("takara(Clone)"));
		Engine.Run(5);
		// The hero must stop within 0.3 of a point at floor height, 1.7 past the chest along z.
		Assert.True(Vector3.Distance(new Vector3(chest.x, 0, chest.z + 1.7f), Find("ba00").transform.position) < 0.3f);
		Assert.True(Im.st3_n.activeSelf);
		// a_reru gives one value per row, and Mark needs each value to be 1, 2 or 3.
		return Find("pen_tate(Clone)").GetComponent<pen_tate>().a_reru;
	}

	/// <summary>
	/// Maps 1, 2 or 3 to the letter c, r or l: Mark(2, 3) clicks p_l2. Any other value throws
	/// IndexOutOfRangeException.
	/// </summary>
	static void Mark(int row, int value) { Scenes.Click(In(Im.st3_n, "p_" + "crl"[value - 1] + row)); }

	[Fact]
	public void stage3_pen_rows_open_the_chest_bring_snow_and_the_bath_gives_the_potion()
	{
		Scenes.StageExtras = Stage3Extras;
		int[] pens = Stage3Rows();
		// Row 1 gets a value that always differs from the right one (1 becomes 2, 2 becomes 3, 3
		// becomes 1), so exactly that row is wrong.
		Mark(1, pens[0] % 3 + 1);
		for (int i = 1; i < 4; i++) Mark(i + 1, pens[i]);
		Scenes.Click(In(Im.st3_n, "st3_ok"));
		Assert.True(In(Im.st3_n, "tigau").activeSelf);
		Engine.Run(0.8f);
		Assert.NotNull(Find("tarai(Clone)"));
		// On stage 3 the basin kills even with an item held.
		BasinHits();
		Assert.True(Cm.ui_dead.activeSelf);
		Assert.Empty(Engine.Errors);

		// With all rows right, seikai shows, the chest opens at once, the panel closes within 1.6
		// s and snow is placed at (-2.76,0,0).
		pens = Stage3Rows();
		for (int i = 0; i < 4; i++) Mark(i + 1, pens[i]);
		Scenes.Click(In(Im.st3_n, "st3_ok"));
		Assert.True(In(Im.st3_n, "seikai").activeSelf);
		Assert.Equal("takara_o", Find("takara(Clone)").GetComponent<Animator>().state);
		Engine.Run(1.6f);
		Assert.False(Im.st3_n.activeSelf);
		Assert.Equal(new Vector3(-2.76f, 0, 0), Find("snow(Clone)").transform.position);
		Engine.Run(5);

		// The bath: in, then out with the quest done; the exit bool is a one-shot.
		Scenes.Tap(Find("ohuro(Clone)"));
		Engine.Run(5);
		Scenes.Tap(Find("ohuro(Clone)"));
		Animator hero = Find("ba00").GetComponent<Animator>();
		Assert.True(hero.GetBool("huro_l_end2"));
		Engine.Run(0.1f);
		Assert.False(hero.GetBool("huro_l_end2"));
		// The potion is expected 3.6 s after leaving the bath, and the clear screen 3 s after
		// that, with st_lv 4 saved.
		Engine.Run(3.5f);
		Assert.NotNull(Find("hiyaku(Clone)"));
		Engine.Run(3);
		Assert.True(Cm.ui_clear.activeSelf);
		Assert.False(Cm.ui_dead.activeSelf);
		Assert.Equal(4, PlayerPrefs.GetInt("st_lv"));
		Assert.Empty(Engine.Errors);

		// Out of the bath before the quest is done: a fatal fall.
		Scenes.Play(3);
		Scenes.Tap(Find("ohuro(Clone)"));
		Engine.Run(5);
		Scenes.Tap(Find("ohuro(Clone)"));
		Engine.Run(5);
		Assert.True(Cm.ui_dead.activeSelf);
		Assert.Null(Find("hiyaku(Clone)"));
		Assert.Empty(Engine.Errors);
	}

	static void Stage4Extras()
	{
		// The door's own collider is switched off, and door_i is placed at x = 1.5i - 3.75 (-2.25,
		// -0.75, 0.75, 2.25) with a pos marker at its centre. door_3 also fills do3.
		haichi hc = Find("haichi").GetComponent<haichi>();
		door d = hc.door.GetComponent<door>();
		hc.door.GetComponent<BoxCollider>().enabled = false;
		for (int i = 1; i <= 4; i++) {
			GameObject o = Scenes.Obj("door_" + i, hc.door, true, typeof(BoxCollider), typeof(MeshRenderer));
			o.transform.localPosition = new Vector3(1.5f * i - 3.75f, 0, 0);
			typeof(door).GetField("o_door" + i).SetValue(d, o);
			GameObject pos = Scenes.Obj("pos" + i, o);
			pos.transform.localPosition = Vector3.zero;
			typeof(door).GetField("pos" + i).SetValue(d, pos);
		}
		d.do3 = d.o_door3;
		d.jiji = Scenes.Prefab("jiji01", typeof(BoxCollider), typeof(Animator), typeof(jiji));
		pen_tokei pt = hc.pen_tokei.GetComponent<pen_tokei>();
		for (int i = 1; i <= 3; i++)
			typeof(pen_tokei).GetField("random_suji" + i).SetValue(pt, Scenes.Obj("o" + i, hc.pen_tokei, true, typeof(Animator), typeof(random_suji)).GetComponent<random_suji>());
		Prop("book", "book_stand", typeof(BoxCollider));
		// Both page buttons share the same eight pages: p_next creates p1 to p8 hidden, and p_pre
		// finds them by name instead of making duplicates.
		GameObject hon = Im.st4_hon;
		Scenes.Close("hon_batu", hon);
		foreach (string b in new[] { "p_next", "p_pre" }) {
			page pg = Scenes.Obj(b, hon, true, typeof(page)).GetComponent<page>();
			pg.item_m = Im;
			for (int i = 1; i <= 8; i++) {
				Transform t = hon.transform.Find("p" + i);
				typeof(page).GetField("p" + i).SetValue(pg, t != null ? t.gameObject : Scenes.Obj("p" + i, hon, false));
			}
		}
		Dials(Im.st4_n, "st4_ok", "st4_waku_1", "st4_waku_2", "st4_waku_3");
	}

	/// <summary>Stage 4 up to the dials: the pen clock rolls the code and blows up, the chest opens the dial panel.</summary>
	static int Stage4Dials()
	{
		// 4.5 s after the tap, the pen clock is gone and bakuhatu has spawned; item_m.anser then
		// holds the code the dials must match.
		Scenes.Tap(Find("pen_tokei(Clone)"));
		Engine.Run(4.5f);
		Assert.Null(Find("pen_tokei(Clone)"));
		Assert.NotNull(Find("bakuhatu(Clone)"));
		Scenes.Tap(Find("takara(Clone)"));
		Engine.Run(5);
		Assert.True(Im.st4_n.activeSelf);
		return Im.anser;
	}

	static void Enter(int code)
	{
		// Splits the three-digit code into clicks: 465 gives 4, 6 and 5 clicks on frames 1 to 3.
		Dial(Im.st4_n, "st4_waku_1", code / 100);
		Dial(Im.st4_n, "st4_waku_2", code / 10 % 10);
		Dial(Im.st4_n, "st4_waku_3", code % 10);
		Scenes.Click(In(Im.st4_n, "st4_ok"));
	}

	[Fact]
	public void stage4_clock_code_opens_the_chest_and_door_3_with_the_glasses_gives_the_potion()
	{
		Scenes.StageExtras = Stage4Extras;
		Scenes.Play(4);
		GameObject hon = Im.st4_hon;
		Scenes.Tap(Find("book_stand(Clone)"));
		Engine.Run(0.1f);
		Assert.True(hon.activeSelf);
		// p_pre shows p1; p_next then hides it and shows p3 and p4 together.
		Scenes.Click(In(hon, "p_pre"));
		Assert.True(In(hon, "p1").activeSelf);
		Scenes.Click(In(hon, "p_next"));
		Assert.False(In(hon, "p1").activeSelf);
		Assert.True(In(hon, "p3").activeSelf && In(hon, "p4").activeSelf);
		Scenes.Click(In(hon, "hon_batu"));
		Engine.Run(0.6f);
		Assert.False(hon.activeSelf);

		int code = Stage4Dials();
		Assert.Contains(code, new[] { 465, 662, 366, 667 });
		Enter(code);
		Assert.True(In(Im.st4_n, "seikou").activeSelf);
		Engine.Run(3.3f);
		TakeItem("I got sunglasses");
		door d = Find("door(Clone)").GetComponent<door>();
		Assert.True(Ck.hushigi.activeSelf);
		// After the glasses are taken, door_3 uses mat_seikai. Tapping it plays door3 without a
		// jiji and brings the potion, and the clear screen saves st_lv 5.
		Assert.Equal("mat_seikai", d.do3.GetComponent<MeshRenderer>().material.name);
		Scenes.Tap(In(d.gameObject, "door_3"));
		Engine.Run(5.5f);
		Assert.Equal("door3", d.GetComponent<Animator>().state);
		Assert.Null(Find("jiji01(Clone)"));
		Assert.NotNull(Find("hiyaku(Clone)"));
		Engine.Run(3);
		Assert.True(Cm.ui_clear.activeSelf);
		Assert.Equal(5, PlayerPrefs.GetInt("st_lv"));
		Assert.Empty(Engine.Errors);

		// A wrong code (last digit off by one) drops the basin.
		Scenes.Play(4);
		code = Stage4Dials();
		// Raises the last digit by one and wraps 9 to 0: 465 becomes 466, and 667 becomes 668.
		Enter(code / 10 * 10 + (code + 1) % 10);
		Assert.True(In(Im.st4_n, "tigau").activeSelf);
		Engine.Run(0.8f);
		Assert.NotNull(Find("tarai(Clone)"));
		Assert.False(Find("takara(Clone)").GetComponent<Animator>().state == "takara_o");
		Assert.Empty(Engine.Errors);

		// Another door brings a jiji, which knocks the hero out.
		Scenes.Play(4);
		d = Find("door(Clone)").GetComponent<door>();
		// Door 1 plays door1 and places a jiji at pos1, and ui_dead shows within 4 more seconds.
		Scenes.Tap(In(d.gameObject, "door_1"));
		Engine.Run(5);
		Assert.Equal("door1", d.GetComponent<Animator>().state);
		Assert.Equal(d.pos1.transform.position, Find("jiji01(Clone)").transform.position);
		Engine.Run(4);
		Assert.True(Cm.ui_dead.activeSelf);
		Assert.Empty(Engine.Errors);
	}
}
