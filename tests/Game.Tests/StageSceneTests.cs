/*
 * Drives the stage scene through the Engine and Scenes helpers. Each test resets the engine and
 * may set Scenes.StageExtras so that extra objects or settings are in place when Scenes.Play
 * builds a stage. The tests then push clicks, taps, pointer drags and timed Engine.Run steps, and
 * check component fields, PlayerPrefs keys and label text. The static lookups search by name on
 * every call, so after each Play they reach the new stage's objects. Every test ends by requiring
 * Engine.Errors to be empty.
 */
using UnityEngine;
using Xunit;

// The game-wide jobs played in the stage scene "st" (Scenes.Play), and the rules they rest on.
[Collection("engine")]
public class StageSceneTests : System.IDisposable
{
	/// <summary>
	/// xUnit builds a new instance for each test, so this runs before every test. The hook is
	/// cleared here and again in Dispose, so a hook set by one test never reaches the next test's
	/// Play.
	/// </summary>
	public StageSceneTests() { Engine.Reset(); Scenes.StageExtras = null; }
	public void Dispose() { Scenes.StageExtras = null; }

	/// <summary>
	/// GameObject.Find matches only active objects and returns null when none matches; the stage
	/// set-up test relies on that null for "bed(Clone)".
	/// </summary>
	static GameObject F(string name) { return GameObject.Find(name); }
	/// <summary>
	/// Like the three lookups below, this searches again on every access. The tests copy the result
	/// into a local once Play has run.
	/// </summary>
	static st_maneger St { get { return F("st_maneger").GetComponent<st_maneger>(); } }
	static item_m Im { get { return F("item_m").GetComponent<item_m>(); } }
	static chara_koudou Ck { get { return F("ba00").GetComponent<chara_koudou>(); } }
	static CameraMove Cam { get { return F("Main Camera").GetComponent<CameraMove>(); } }
	static string Label(string name) { return F(name).GetComponent<UILabel>().text; }
	/// <summary>
	/// Reads the activeSelf of item_b's `to` on the object named "bt" + bt. The tests expect it
	/// true only on the button of the item in use.
	/// </summary>
	static bool To(int bt) { return F("bt" + bt).GetComponent<item_b>().to.activeSelf; }

	// A long press on the floor dragged left 10 px a frame, held still, released.
	static void Swipe()
	{
		// Screen point where the drag begins. The pointer is pressed at x = 640, 630 … 550 over
		// ten frames, so it travels 90 px left.
		Vector3 p = new Vector3(640, 150, 0);
		for (int i = 0; i < 10; i++) { Engine.SetPointer(p, true); Engine.Frame(); p.x -= 10; }
		// Nothing moves the pointer during these 0.2 s, so it rests at 550. The release is then
		// sent at 540, one step further left.
		Engine.Run(0.2f);
		Engine.SetPointer(p, false);
		Engine.Frame();
	}

	[Fact]
	public void stage_setup_places_props_labels_and_progress_for_the_order()
	{
		// The hook runs inside Play and chooses stage order 1. In that order {2,3,5,7,9,…}, stage
		// 9 is the fifth stage reached, so the progress checked below is 5.
		Scenes.StageExtras = () => St.raretu_set = 1;
		Scenes.Play(9);
		Assert.Equal(5, St.sintyoku);
		Assert.Equal(5, PlayerPrefs.GetInt("sintyoku"));
		Assert.Equal("9", Label("stage_no"));
		Assert.Equal("5", Label("h_kosu"));
		Assert.Equal(new Vector3(4.58f, 0.6f, -4.95f), F("rocket(Clone)").transform.position);
		Assert.False(F("book(Clone)").GetComponent<BoxCollider>().enabled);
		Assert.Null(F("bed(Clone)"));
		t1 t = F("t1").GetComponent<t1>();
		Assert.False(t.magonote.activeSelf || t.helmet.activeSelf || t.hushigi.activeSelf);
		// A scratcher spawned in the stage (as the stage 3 pen stand drops one) keeps its shadow but on stage 3.
		GameObject mago = Object.Instantiate(F("haichi").GetComponent<haichi>().magonote);
		// One frame passes before the check, so the new scratcher has been through the engine once
		// before its shadow is read.
		Engine.Frame();
		Assert.True(mago.GetComponent<magonote>().shadow.activeSelf);

		// The same hook runs again, so stage 3 is also built with order 1.
		Scenes.Play(3);
		Assert.Equal(new Vector3(2.64f, 0, -3.49f), F("takara(Clone)").transform.position);
		Assert.False(F("takara(Clone)").GetComponent<Collider>().enabled);
		Assert.True(F("t1").GetComponent<t1>().magonote.activeSelf);
		mago = Object.Instantiate(F("haichi").GetComponent<haichi>().magonote);
		Engine.Frame();
		Assert.False(mago.GetComponent<magonote>().shadow.activeSelf);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void tutorial_panels_lead_from_tu1_to_saved_tuto_6()
	{
		// tuto: 0 opens the tutorial. The first panel shows, the camera is locked and the stage's
		// tuto counter is 1.
		Scenes.Play(1, tuto: 0);
		item_m im = Im;
		Assert.True(im.tu1.activeSelf);
		Assert.True(im.cam_rock);
		Assert.Equal(1, St.tuto);
		Scenes.Click(F("tuto1"));
		Engine.Run(0.6f);
		Assert.False(im.tu1.activeSelf);
		Swipe();
		// The second panel is still hidden 2.5 s after the drag and shows within the next 0.7 s.
		Engine.Run(2.5f);
		Assert.False(im.tu2.activeSelf);
		Engine.Run(0.7f);
		Assert.True(im.tu2.activeSelf);
		Assert.Equal(2, St.tuto);

		// The scratcher tapped while tu2 is up: the camera is locked, nothing happens.
		Scenes.Tap(F("magonote(Clone)"));
		Engine.Run(3);
		// With the camera locked the tap does not reach the scratcher, so item1 stays 0.
		Assert.Equal(0, im.item1);
		Scenes.Click(F("tuto2"));
		Engine.Run(0.6f);
		Scenes.Tap(F("magonote(Clone)"));
		Engine.Run(5);
		Assert.True(im.get_ui1.activeSelf);
		Assert.Equal(3, St.tuto);

		Scenes.Click(F("get_batu"));
		Engine.Run(1.2f);
		Assert.True(im.tu3.activeSelf && im.tu3y.activeSelf);
		Scenes.Click(F("tuto3"));
		Engine.Run(0.7f);
		Assert.False(im.tu3.activeSelf || im.tu3y.activeSelf);
		Assert.True(im.tu4.activeSelf && im.tu4y.activeSelf);
		// The saved tutorial step stays 0 until the fourth panel is closed. Only then are 6 and
		// tuto_first = 1 written and the camera freed.
		Assert.Equal(0, PlayerPrefs.GetInt("tuto"));
		Scenes.Click(F("tuto4"));
		Engine.Run(0.6f);
		Assert.False(im.tu4.activeSelf || im.tu4y.activeSelf);
		Assert.Equal(6, PlayerPrefs.GetInt("tuto"));
		Assert.Equal(1, PlayerPrefs.GetInt("tuto_first"));
		Assert.False(im.cam_rock);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void tap_walks_the_hero_the_camera_follows_and_a_floor_swipe_pans()
	{
		Scenes.Play(1);
		GameObject ba = F("ba00"), cam = F("Main Camera");
		Vector3 start = ba.transform.position;

		// With the settings window open the camera is locked: a tap and a swipe move nothing.
		Scenes.Click(F("config"));
		Scenes.Tap(F("bed_s"));
		Swipe();
		Engine.Run(3);
		Assert.Equal(start, ba.transform.position);
		// The camera's resting start position; the follow test below checks that y keeps 1.45.
		Assert.Equal(new Vector3(0, 1.45f, -10), cam.transform.position);
		Scenes.Click(F("con_batu"));
		Engine.Run(0.6f);

		Scenes.Tap(F("bed_s"));
		Engine.Run(0.5f);
		// After 0.5 s the hero has turned but not left its spot, so turning comes before walking.
		Assert.Equal(start, ba.transform.position);
		Assert.NotEqual(0f, ba.transform.eulerAngles.y);
		Engine.Run(4.5f);
		// Within 5 s in all the hero stands within 0.1 of the bed's spot. The camera has followed
		// in x only, and button_rock is off again.
		Assert.True(Vector3.Distance(ba.transform.position, new Vector3(2.67f, 0, -0.7f)) < 0.1f);
		Assert.True(cam.transform.position.x > 2.4f);
		Assert.Equal(1.45f, cam.transform.position.y, 3);
		Assert.False(Im.button_rock);

		float x = cam.transform.position.x;
		Swipe();
		// A leftward drag lowers the camera's x by more than 0.2. The second check, after 1 s,
		// shows no drift once the pointer is up.
		Assert.True(cam.transform.position.x < x - 0.2f);
		x = cam.transform.position.x;
		Engine.Run(1);
		Assert.Equal(x, cam.transform.position.x, 3);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void Walk_that_ends_facing_straight_ahead_still_acts()
	{
		Scenes.Play(1);
		GameObject mago = F("magonote(Clone)");
		// The hero stands 2 units behind the scratcher on z alone, so the walk runs straight along
		// z and ends facing straight ahead.
		Ck.transform.position = mago.transform.position - new Vector3(0, 0, 2);
		Scenes.Tap(mago);
		Engine.Run(5);
		Assert.True(Im.get_ui1.activeSelf);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void pickup_window_labels_icons_and_selecting_an_item()
	{
		Scenes.Play(10);
		item_m im = Im;
		chara_koudou ck = Ck;
		// Opens the pickup window directly, without a walk. Argument 10 gives the stage-10 icon
		// and the texts checked below.
		im.item1_meirei1(10);
		Assert.True(im.get_ui1.activeSelf && im.get_jpen.activeSelf && im.g_icon10.activeSelf && im.icon10.activeSelf);
		Assert.Equal("孫の手（黒）をゲットした", im.label_j.text);
		Assert.Equal("I got Scratcher", im.label_e.text);
		Assert.False(im.get_chi.activeSelf);

		// bt1 clicked while the window is open: buttons are locked.
		Scenes.Click(F("bt1"));
		Assert.False(To(1));
		// The locked click leaves the item held (1) but not in use.
		Assert.Equal(1, im.item1);
		Scenes.Click(F("get_batu"));
		Engine.Run(0.6f);
		Assert.False(im.get_ui1.activeSelf);

		// With the system language set to Chinese, get_chi shows Chinese text, while label_e still
		// gets the English text.
		Application.systemLanguage = SystemLanguage.ChineseSimplified;
		im.item2_st10();
		Assert.True(im.get_chi.activeSelf && im.g_icon23.activeSelf);
		Assert.False(im.g_icon10.activeSelf);
		Assert.Equal("得到了铁锤", im.get_chi.GetComponent<TextMesh>().text);
		Assert.Equal("I got hammer", im.label_e.text);
		Scenes.Click(F("get_batu"));
		Engine.Run(0.6f);

		Scenes.Click(F("bt1"));
		Assert.True(To(1));
		Assert.False(F("bt1").transform.Find("no").gameObject.activeSelf);
		// The first click marks bt1, sets item_use to 1 and shows the scratcher with the stage-10
		// material. A second click undoes all of it and leaves item1 at 1.
		Assert.Equal(1, im.item_use);
		Assert.True(ck.magonote.activeSelf);
		Assert.Equal("mat_bk", ck.magonote.GetComponent<Renderer>().material.name);
		Scenes.Click(F("bt1"));
		Assert.False(To(1));
		Assert.Equal(0, im.item_use);
		Assert.Equal(1, im.item1);
		Assert.False(ck.magonote.activeSelf);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void Item_swap_between_held_items_cancels_the_old_button_and_look()
	{
		Scenes.Play(10);
		item_m im = Im;
		chara_koudou ck = Ck;
		im.item1_meirei1(10);
		im.item2_st10();
		im.item3_st10();
		im.item4_st10();
		// Four pickup windows are opened in a row; 1.2 s passes before the single close.
		Engine.Run(1.2f);
		Scenes.Click(F("get_batu"));
		Engine.Run(0.6f);
		// The sickle is not held yet: bt5 does nothing.
		Scenes.Click(F("bt5"));
		Assert.False(To(5));
		Assert.Equal(0, im.item_use);
		// The fifth item is picked up only after the bt5 check, so all five buttons work in the
		// loop.
		im.item5_st10();
		Engine.Run(1.2f);
		Scenes.Click(F("get_batu"));
		Engine.Run(0.6f);

		// Index i − 1 holds the right-hand look for button i. The left-hand glove and sickle are
		// checked apart after the loop.
		GameObject[] looks = { ck.magonote, ck.ba_hammer, ck.rope, ck.glove_r, ck.kama_r0 };
		// Going back to 1 and then 3 checks swaps in both directions.
		foreach (int b in new[] { 1, 2, 3, 4, 5, 1, 3 }) {
			Scenes.Click(F("bt" + b));
			int[] held = { im.item1, im.item2, im.item3, im.item4, im.item5 };
			Assert.Equal(b, im.item_use);
			for (int i = 1; i <= 5; i++) {
				Assert.Equal(i == b, To(i));
				Assert.Equal(i == b, looks[i - 1].activeSelf);
				// Each held item reads 2 while it is in use and 1 otherwise.
				Assert.Equal(i == b ? 2 : 1, held[i - 1]);
			}
		}
		Assert.False(ck.glove_l.activeSelf || ck.kama_l0.activeSelf);
		Assert.Empty(Engine.Errors);
	}

	// The colour swatches of the stage 5 colour panel.
	static void Swatches()
	{
		// Builds the red, blue, yellow and white swatch objects inside the stage-5 colour panel.
		// Each gets a col_table linked to this scene's item_m.
		item_m im = Im;
		foreach (string s in new[] { "s_red", "s_blue", "s_yel", "s_white" })
			Scenes.Obj(s, im.st5_iro, true, typeof(col_table)).GetComponent<col_table>().item_m = im;
	}

	[Fact]
	public void swatches_mix_into_the_selected_scratcher_or_part()
	{
		Scenes.StageExtras = Swatches;
		Scenes.Play(5);
		item_m im = Im;
		Renderer held = Ck.magonote.GetComponent<Renderer>();
		im.item1_meirei1(5);
		im.pats3();
		Engine.Frame();
		Scenes.Click(F("get_batu"));
		Engine.Run(0.6f);
		// The panel is switched on directly rather than through play.
		im.st5_iro.SetActive(true);
		Scenes.Click(F("bt1"));
		// The scratcher starts in mat_d. Red then blue mixes to colour 6, so icon9 replaces icon4
		// and the material becomes mat_p.
		Assert.Equal("mat_d", held.material.name);
		Scenes.Click(F("s_red"));
		Assert.True(im.icon4.activeSelf);
		Assert.False(im.icon1.activeSelf);
		Assert.Equal("mat_r", held.material.name);
		Scenes.Click(F("s_blue"));
		Assert.True(im.icon9.activeSelf);
		Assert.False(im.icon4.activeSelf);
		Assert.Equal("mat_p", held.material.name);

		// Nothing selected: a swatch changes nothing.
		Scenes.Click(F("bt1"));
		Scenes.Click(F("s_yel"));
		Assert.Equal(6, im.magonote_c);
		Assert.True(im.icon9.activeSelf);

		// Button 4 selects the part behind icon13. Its colour follows the same mixing, giving red
		// and then (1,0,1,1) for colour 6, while the scratcher keeps mat_p.
		Scenes.Click(F("bt4"));
		Scenes.Click(F("s_red"));
		Assert.Equal(Color.red, im.icon13.GetComponent<UISprite>().color);
		Scenes.Click(F("s_blue"));
		Assert.Equal(new Color(1, 0, 1, 1), im.icon13.GetComponent<UISprite>().color);
		Assert.Equal(6, im.parts3_c);
		Assert.Equal("mat_p", held.material.name);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void Colour_table_mixes_pairs_turns_three_colours_black_and_white_resets()
	{
		Scenes.StageExtras = Swatches;
		Scenes.Play(5);
		item_m im = Im;
		im.item1_meirei1(5);
		im.pats1();
		Engine.Frame();
		Scenes.Click(F("get_batu"));
		Engine.Run(0.6f);
		im.st5_iro.SetActive(true);
		string[] sw = { "s_red", "s_blue", "s_yel" };
		// Colour codes after white, a, then b. Equal swatches keep their own code (red 1, blue 2,
		// yellow 3), and the table is symmetric: red+blue 6, red+yellow 5, blue+yellow 4.
		int[,] mix = { { 1, 6, 5 }, { 6, 2, 4 }, { 5, 4, 3 } };
		// Scratcher icon for each code, index = code. For example, code 1 shows icon4 and code 6
		// shows icon9.
		GameObject[] mago = { im.icon1, im.icon4, im.icon5, im.icon6, im.icon7, im.icon8, im.icon9, im.icon10 };
		Color[] part = { Color.white, Color.red, Color.blue, Color.yellow, Color.green, new Color(1, 0.7f, 0, 1), new Color(1, 0, 1, 1), Color.black };
		foreach (string bt in new[] { "bt1", "bt2" }) {
			Scenes.Click(F(bt));
			for (int a = 0; a < 3; a++)
				for (int b = 0; b < 3; b++) {
					// White resets the code to 0 before each pair, so every pair starts from
					// plain.
					Scenes.Click(F("s_white"));
					Scenes.Click(F(sw[a]));
					Scenes.Click(F(sw[b]));
					int c = bt == "bt1" ? im.magonote_c : im.parts1_c;
					Assert.Equal(mix[a, b], c);
					if (bt == "bt2") Assert.Equal(part[c], im.icon11.GetComponent<UISprite>().color);
					else for (int i = 0; i < 8; i++) Assert.Equal(i == c, mago[i].activeSelf);
				}
			// The loop ends on yellow+yellow = 3. Blue makes it 4, and red then adds the third
			// colour, giving 7 (black, icon10). White brings it back to 0.
			Scenes.Click(F("s_blue"));
			Scenes.Click(F("s_red"));
			Assert.Equal(7, bt == "bt1" ? im.magonote_c : im.parts1_c);
			Scenes.Click(F("s_white"));
			Assert.Equal(0, bt == "bt1" ? im.magonote_c : im.parts1_c);
		}
		// After both runs the scratcher shows icon1 and the part is white again, since both were
		// reset to 0.
		Assert.True(im.icon1.activeSelf);
		Assert.Equal(Color.white, im.icon11.GetComponent<UISprite>().color);
		Assert.Empty(Engine.Errors);
	}

	// The hint panels get the close button "con_batu" (get_ui.hint_toji) that the common scene lacks.
	static void HintCloses()
	{
		hint_m hm = F("hint_m").GetComponent<hint_m>();
		config cf = F("config").GetComponent<config>();
		// Each of the four panels gets an Animator and a con_batu child whose get_ui is wired to
		// that panel, the item_m, the config and the settings window's hint_b.
		foreach (GameObject p in new[] { hm.hint2_1, hm.hint7_1, hm.hint7_2, hm.hint7_3 }) {
			p.AddComponent<Animator>();
			get_ui g = Scenes.Obj("con_batu", p, true, typeof(get_ui)).GetComponent<get_ui>();
			g.oya = p; g.item_m = hm.item_m; g.config = cf;
			g.hint = cf.c_w.transform.Find("hint_b").GetComponent<hint>();
		}
	}

	// Settings window -> "hint_b" -> the ad -> one second later the hint.
	static void AskHint()
	{
		Scenes.Click(F("config"));
		Scenes.Click(F("hint_b"));
	}

	[Fact]
	public void hint_button_shows_the_stage_hint_after_an_ad_alternating_providers()
	{
		Scenes.StageExtras = HintCloses;
		Scenes.Play(2);
		config cf = F("config").GetComponent<config>();
		GameObject h = F("hint_m").GetComponent<hint_m>().hint2_1;
		AskHint();
		// The first request sets hint_huriwake to 1 and hint_on to 1. The second request below
		// sets hint_huriwake to 0.
		Assert.Equal(1, St.hint_huriwake);
		Assert.Equal(1, St.hint_on);
		Engine.Run(0.6f);
		// At 0.6 s the settings window is shut but the hint is not shown yet. It appears by 1.1 s,
		// and hint_on drops back to 0.
		Assert.False(cf.c_w.activeSelf);
		Assert.False(h.activeSelf);
		// The settings button again before the hint is closed: the window stays shut.
		Scenes.Click(F("config"));
		Assert.False(cf.c_w.activeSelf);
		Engine.Run(0.5f);
		Assert.True(h.activeSelf);
		Assert.Equal(0, St.hint_on);

		Scenes.Click(F("con_batu"));
		Engine.Run(0.6f);
		Assert.False(h.activeSelf);
		AskHint();
		Assert.Equal(0, St.hint_huriwake);
		Engine.Run(1.1f);
		Assert.True(h.activeSelf);
		Assert.False(cf.c_w.activeSelf);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void Hint_cycle_of_stage_7_shows_its_three_hints_in_turn()
	{
		Scenes.StageExtras = HintCloses;
		Scenes.Play(7);
		hint_m hm = F("hint_m").GetComponent<hint_m>();
		GameObject[] hints = { hm.hint7_1, hm.hint7_2, hm.hint7_3 };
		// The fourth request shows the first hint again, so the three hints repeat in turn.
		foreach (int n in new[] { 0, 1, 2, 0 }) {
			AskHint();
			Engine.Run(1.1f);
			for (int i = 0; i < 3; i++) Assert.Equal(i == n, hints[i].activeSelf);
			Scenes.Click(F("con_batu"));
			Engine.Run(0.6f);
		}
		// Hint panels of other stages stay hidden.
		Assert.False(hm.hint1_1.activeSelf || hm.hint5_1.activeSelf || hm.hint9_1.activeSelf);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void death_counts_a_game_over_and_an_ad_retry_takes_it_back()
	{
		Scenes.Play(2);
		CameraMove cm = Cam;
		// The player taps a poster, then something kills the hero (as st8_jiji does).
		Scenes.Tap(F("kabe_e1(Clone)"));
		Ck.shibou_gaibu();
		Engine.Run(0.4f);
		// The game-over count is saved and shown within 0.4 s, but the death screen opens only
		// during the next 3 s.
		Assert.Equal(1, PlayerPrefs.GetInt("game_over"));
		Assert.Equal("1", Label("gameover"));
		Assert.False(cm.ui_dead.activeSelf);
		Engine.Run(3);
		Assert.True(cm.ui_dead.activeSelf);

		// A double tap on the retry: two ads; the first takes the count back (gm), the second finds 0 (gm2).
		game_over_re re = F("game_m").GetComponent<game_over_re>();
		Scenes.Click(F("ngov_b"));
		Scenes.Click(F("ngov_b"));
		// After two presses hint_huriwake reads 0.
		Assert.Equal(0, St.hint_huriwake);
		Engine.Run(6);
		Assert.False(cm.ui_dead.activeSelf);
		Assert.False(re.gm.activeSelf);
		Engine.Run(5);
		// Neither gm nor gm2 is up 6 s after the presses; both are up 11 s after them, by which
		// time the count is back to 0.
		Assert.True(re.gm.activeSelf && re.gm2.activeSelf);
		Assert.Equal(0, St.game_over);
		Assert.Equal(0, PlayerPrefs.GetInt("game_over"));
		Assert.Equal("0", Label("gameover"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void clear_locks_input_swaps_the_bgm_opens_ui_clear_and_saves_the_next_stage()
	{
		Scenes.StageExtras = () => St.raretu_set = 1;
		Scenes.Play(3);
		CameraMove cm = Cam;
		GameObject ba = F("ba00");
		Vector3 start = ba.transform.position;
		// Places the clear object at the given point and locks both buttons and camera straight
		// away.
		cm.hiyaku_u(new Vector3(1, 2, -3), 1);
		Assert.True(Im.button_rock && Im.cam_rock);
		Assert.Equal(new Vector3(1, 2, -3), F("hiyaku(Clone)").transform.position);
		// A tap on the bath during the clear: the hero stays.
		Scenes.Tap(F("ohuro(Clone)"));
		Engine.Run(0.2f);
		// By 0.2 s the stage BGM object is gone and the clear sound has been spawned.
		Assert.Null(F("bgm1(Clone)"));
		Assert.NotNull(F("hiyaku_s_se(Clone)"));
		Engine.Run(2.5f);
		Assert.False(cm.ui_clear.activeSelf);
		// At 2.7 s the next stage is not saved yet and the camera has risen above y 1.9 (it starts
		// at 1.45). By 3.0 s ui_clear is open and the save is done.
		Assert.Equal(3, PlayerPrefs.GetInt("st_lv"));
		Assert.True(F("Main Camera").transform.position.y > 1.9f);
		Engine.Run(0.3f);
		Assert.True(cm.ui_clear.activeSelf);
		Assert.Equal(start, ba.transform.position);
		// Order 1 follows stage 3 with stage 5, as the third stage reached, so progress 3 is
		// saved.
		Assert.Equal(5, PlayerPrefs.GetInt("st_lv"));
		Assert.Equal(3, PlayerPrefs.GetInt("sintyoku"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void Clear_moves_through_each_stage_order_and_stays_on_10()
	{
		Scenes.Play(1);
		CameraMove cm = Cam;
		st_maneger st = St;
		// Next stage after each clear in orders 0, 1 and 2. The last two entries show that
		// clearing stage 10 keeps 10.
		int[][] orders = {
			new[] { 2, 3, 4, 5, 6, 7, 8, 9, 10, 10 },
			new[] { 2, 3, 5, 7, 9, 4, 8, 6, 10, 10 },
			new[] { 2, 3, 7, 6, 5, 4, 9, 8, 10, 10 } };
		for (int o = 0; o < 3; o++) {
			// Each order starts from stage 1 with no progress.
			st.raretu_set = o; st.st_lv = 1; st.sintyoku = 0;
			for (int i = 0; i < 10; i++) {
				// One clear saves the next stage and a progress of i + 1.
				cm.clear_ui_f();
				Assert.Equal(orders[o][i], PlayerPrefs.GetInt("st_lv"));
				Assert.Equal(i + 1, PlayerPrefs.GetInt("sintyoku"));
				// The next scene's set-up maps the stage back to the same progress.
				if (i < 9) { cm.sintyoku_set(); Assert.Equal(i + 1, st.sintyoku); }
			}
		}
		Assert.Empty(Engine.Errors);
	}
}
