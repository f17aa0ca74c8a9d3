/*
 * Drives the game's menu, ending, ad, localisation and effect components, one scenario per test.
 * Each test builds its objects inside Engine.Build, advances time with Engine.Frame or Engine.Run,
 * and then asserts on object activity, Engine.LoadedScene, PlayerPrefs and the ad counters.
 * Several tests end by checking that Engine.Errors is empty, so any error logged along the way
 * fails them.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class GameWideTests
{
	public GameWideTests() { Engine.Reset(); }

	[Fact]
	public void title_loading_continue_buttons_and_restart_prompt()
	{
		// The title component is expected to load "tittle0" on its first frame. The loading
		// component is expected to load "st" while no LoadingSceneName has been written in this
		// test.
		Engine.Build(() => Scenes.Obj("title", null, true, typeof(tittle00)));
		Engine.Frame();
		Assert.Equal("tittle0", Engine.LoadedScene);
		Engine.Build(() => Scenes.Obj("loading", null, true, typeof(HamonLoadingScene)));
		Engine.Frame();
		Assert.Equal("st", Engine.LoadedScene);
		// The stored name "none" counts as unset. Within 0.1 s the error "Not set scene name." is
		// logged, and LoadedScene still reads "st" from the previous load.
		PlayerPrefs.SetString("LoadingSceneName", "none");
		Engine.Build(() => Scenes.Obj("loading", null, true, typeof(HamonLoadingScene)));
		Engine.Run(0.1f);
		Assert.Equal("st", Engine.LoadedScene);
		Assert.Contains("Not set scene name.", Engine.Errors);

		// A started save with new_game 1 and level 5 makes cont_m show both continue buttons.
		// new_a and new_b start off-centre, so their move to (0,1,0) after OK can be seen.
		PlayerPrefs.SetInt("st_start01", 1);
		PlayerPrefs.SetInt("new_game", 1);
		PlayerPrefs.SetInt("st_lv", 5);
		st_maneger m = Scenes.Boot();
		cont_m cont = null;
		GameObject prompt = null, ok = null, no = null;
		Engine.Build(() => {
			cont = Scenes.Obj("cont_m", null, true, typeof(cont_m)).GetComponent<cont_m>();
			cont.cont_a = Scenes.Obj("cont_a");
			cont.cont_b = Scenes.Obj("cont_b");
			cont.new_a = Scenes.Obj("new_a");
			cont.new_b = Scenes.Obj("new_b");
			cont.new_a.transform.position = new Vector3(-3, 1, 0);
			cont.new_b.transform.position = new Vector3(3, -1, 0);
			prompt = Scenes.Obj("kakunin", null, true, typeof(Animator));
			ok = Scenes.Obj("re_ok", prompt, true, typeof(kakunin));
			no = Scenes.Obj("re_no", prompt, true, typeof(kakunin));
			// Both prompt buttons are kakunin components wired the same way: oya is the prompt
			// they close, and cont_m is the menu they act on.
			foreach (GameObject b in new[] { ok, no }) { b.GetComponent<kakunin>().oya = prompt; b.GetComponent<kakunin>().cont_m = cont; }
		});
		Engine.Frame();
		Assert.True(cont.cont_a.activeSelf && cont.cont_b.activeSelf);

		// Declining closes the prompt within 0.7 s and leaves the continue buttons and the saved
		// level 5 as they were.
		Scenes.Click(no);
		Engine.Run(0.7f);
		Assert.False(prompt.activeSelf);
		Assert.True(cont.cont_a.activeSelf);
		Assert.Equal(5, m.st_lv);

		// The prompt is reopened by hand, and ui_rock is set so that OK can be seen releasing it.
		prompt.SetActive(true);
		m.ui_rock = true;
		// Accepting starts over: both continue buttons hide, new_a and new_b move to (0,1,0),
		// new_game becomes 0, st_lv becomes 1 and ui_rock is cleared.
		Scenes.Click(ok);
		Engine.Run(0.7f);
		Assert.False(prompt.activeSelf);
		Assert.False(cont.cont_a.activeSelf || cont.cont_b.activeSelf);
		Assert.Equal(new Vector3(0, 1, 0), cont.new_a.transform.position);
		Assert.Equal(new Vector3(0, 1, 0), cont.new_b.transform.position);
		Assert.Equal(0, PlayerPrefs.GetInt("new_game"));
		Assert.Equal(1, PlayerPrefs.GetInt("st_lv"));
		Assert.False(m.ui_rock);
	}

	[Fact]
	public void stage_button_and_next_stage_screen()
	{
		st_maneger m = Scenes.Boot();
		GameObject wrong = null, st5 = null;
		Engine.Build(() => { wrong = Scenes.Obj("st31_l", null, true, typeof(st_seni)); st5 = Scenes.Obj("st5_l", null, true, typeof(st_seni)); });
		Engine.Frame();
		// st31_l leaves st_lv at its starting 1. st5_l sets 5 at once but loads "st" only later,
		// so LoadedScene is null right after the click and "st" after 0.3 s.
		Scenes.Click(wrong);
		Assert.Equal(1, m.st_lv);
		Scenes.Click(st5);
		Assert.Equal(5, m.st_lv);
		Assert.Null(Engine.LoadedScene);
		Engine.Run(0.3f);
		Assert.Equal("st", Engine.LoadedScene);

		// The next-stage screen runs in the "clear" scene. With sintyoku 4 its labels read "3" and
		// "4", which are the progress minus one and the progress itself.
		Engine.LoadScene("clear");
		Engine.Frame();
		m.sintyoku = 4;
		UILabel l0 = null, l1 = null;
		Engine.Build(() => {
			nx_st nx = Scenes.Obj("nx_st", null, true, typeof(nx_st)).GetComponent<nx_st>();
			nx.label0 = l0 = Scenes.Obj("l0", null, true, typeof(UILabel)).GetComponent<UILabel>();
			nx.label1 = l1 = Scenes.Obj("l1", null, true, typeof(UILabel)).GetComponent<UILabel>();
		});
		Engine.Frame();
		Assert.Equal("3", l0.text);
		Assert.Equal("4", l1.text);
		Engine.Run(3f);
		Assert.Equal("clear", Engine.LoadedScene);
		Engine.Run(0.4f);
		Assert.Equal("st", Engine.LoadedScene);

		// At sintyoku 10 the screen instead starts a novel file chosen by system language, and
		// French gets "tall/scene1e". Each language gets a fresh nx_st and 3.5 s.
		m.sintyoku = 10;
		foreach (var (lang, file) in new[] { (SystemLanguage.Japanese, "tall/scene1"), (SystemLanguage.ChineseSimplified, "tall/scene1chi"),
				(SystemLanguage.ChineseTraditional, "tall/scene1chi2"), (SystemLanguage.French, "tall/scene1e") }) {
			Application.systemLanguage = lang;
			Engine.Build(() => {
				nx_st nx = Scenes.Obj("nx_st", null, true, typeof(nx_st)).GetComponent<nx_st>();
				nx.label0 = Scenes.Obj("l0", null, true, typeof(UILabel)).GetComponent<UILabel>();
				nx.label1 = Scenes.Obj("l1", null, true, typeof(UILabel)).GetComponent<UILabel>();
			});
			Engine.Run(3.5f);
			Assert.Equal(file, Novel.NovelSingleton.StatusManager.LastFile);
		}
		Assert.True(BannerView.Last.IsDestroyed);
		Assert.Equal("st", Engine.LoadedScene);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void config_window_and_sound_toggle()
	{
		st_maneger m = Scenes.Boot();
		m.tuto = 6;
		config conf = null;
		item_m items = null;
		GameObject on = null, off = null, snd = null;
		Engine.Build(() => {
			Scenes.Obj("Main Camera", null, true, typeof(sound_onoff));
			items = Scenes.Obj("item_m", null, true, typeof(item_m)).GetComponent<item_m>();
			conf = Scenes.Obj("config_b", null, true, typeof(config)).GetComponent<config>();
			conf.item_m = items;
			conf.c_w = Scenes.Obj("c_w", null, false);
			Scenes.Blank(conf.gameObject);
			// on_f starts hidden and off_f starts shown, so the first-frame check proves that
			// sound_h_onof sets them itself.
			snd = Scenes.Obj("sound_b", null, true, typeof(sound_h_onof));
			snd.GetComponent<sound_h_onof>().on_f = on = Scenes.Obj("on_f", null, false);
			snd.GetComponent<sound_h_onof>().off_f = off = Scenes.Obj("off_f");
		});
		Engine.Frame();
		Assert.True(on.activeSelf && !off.activeSelf);
		Assert.Equal(1f, AudioListener.volume);

		// While item_m.button_rock is set, the config button must not open c_w. Once it is
		// cleared, the click opens c_w and sets cam_rock.
		items.button_rock = true;
		Scenes.Click(conf.gameObject);
		Assert.False(conf.c_w.activeSelf);
		items.button_rock = false;
		Scenes.Click(conf.gameObject);
		Assert.True(conf.c_w.activeSelf);
		Assert.True(items.cam_rock);

		// Each click flips the sound. Muted means off_f shown, AudioListener.volume 0 and sound_sw
		// 1; the second click brings back on_f, volume 1 and sound_sw 0.
		Scenes.Click(snd);
		Assert.True(!on.activeSelf && off.activeSelf);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal(1, PlayerPrefs.GetInt("sound_sw"));
		Scenes.Click(snd);
		Assert.True(on.activeSelf && !off.activeSelf);
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal(0, PlayerPrefs.GetInt("sound_sw"));
	}

	[Fact]
	public void ending_chain_prices_locks_and_return_to_the_collection()
	{
		st_maneger m = Scenes.Boot();
		// From this progress the first frame must show end3_pol and end3_pol_moij, keep end1_pol
		// and eve hidden, and set the end_nedan3_1 price label to "2".
		m.ending = 2;
		m.ending_0 = 1;
		m.eve_gova = true;
		ending_maneger em = null;
		GameObject e1 = null, fin = null, eve = null;
		UILabel price = null;
		Engine.Build(() => {
			em = Scenes.Obj("ending_m", null, true, typeof(ending_maneger)).GetComponent<ending_maneger>();
			em.end1_pol = Scenes.Obj("end1_pol", null, false);
			em.end3_pol = Scenes.Obj("end3_pol", null, false);
			em.end3_pol_moij = Scenes.Obj("end3_pol_moij", null, false);
			Scenes.Blank(em.gameObject);
			fin = Scenes.Obj("end_fin", null, false, typeof(Animator), typeof(ending));
			e1 = Scenes.Obj("end1", null, true, typeof(Animator), typeof(ending));
			e1.GetComponent<ending>().next = fin;
			eve = Scenes.Obj("eve", null, true, typeof(eve_gova));
			price = Scenes.Obj("end_nedan3_1", null, true, typeof(UILabel), typeof(ending_nedan)).GetComponent<UILabel>();
		});
		Engine.Frame();
		Assert.True(em.end3_pol.activeSelf && em.end3_pol_moij.activeSelf);
		Assert.False(em.end1_pol.activeSelf);
		Assert.False(eve.activeSelf);
		Assert.Equal("2", price.text);

		// end1 reaching end_mot2 hands over to its next object: fin is switched on and end1 is
		// switched off.
		e1.GetComponent<Animator>().Play("end_mot2");
		Engine.Frame();
		Assert.True(fin.activeSelf);
		Assert.False(e1.activeSelf);
		// A held pointer plays fin at speed 5, and releasing the pointer returns the speed to 1.
		Engine.SetPointer(Vector3.zero, true);
		Engine.Frame();
		Assert.Equal(5f, fin.GetComponent<Animator>().speed);
		Engine.SetPointer(Vector3.zero, false);
		Engine.Frame();
		Assert.Equal(1f, fin.GetComponent<Animator>().speed);
		fin.GetComponent<Animator>().Play("end_mot2");
		Engine.Run(0.4f);
		Assert.Equal("clear", Engine.LoadedScene);

		GameObject open = null, locked = null;
		Engine.Build(() => {
			// end1 and end2 are built alike. With the progress set above, end1 comes up unlocked
			// (u_rock shown, collider on) and end2 comes up locked (rock shown, collider off).
			foreach (string n in new[] { "end1", "end2" }) {
				GameObject b = Scenes.Obj(n, null, true, typeof(BoxCollider), typeof(end_rock));
				b.GetComponent<end_rock>().rock = Scenes.Obj("rock", b, false);
				b.GetComponent<end_rock>().u_rock = Scenes.Obj("u_rock", b, false);
				if (n == "end1") open = b; else locked = b;
			}
		});
		Engine.Frame();
		Assert.True(open.GetComponent<end_rock>().u_rock.activeSelf && !open.GetComponent<end_rock>().rock.activeSelf);
		Assert.True(open.GetComponent<BoxCollider>().enabled);
		Assert.True(locked.GetComponent<end_rock>().rock.activeSelf && !locked.GetComponent<end_rock>().u_rock.activeSelf);
		Assert.False(locked.GetComponent<BoxCollider>().enabled);

		// The old banner is kept for the NotSame check. With end_zukan set, the replay shows a new
		// banner, clears end_zukan and goes to "zukan".
		BannerView old = BannerView.Last;
		m.end_zukan = true;
		GameObject replay = null;
		Engine.Build(() => replay = Scenes.Obj("end_z", null, true, typeof(Animator), typeof(ending)));
		replay.GetComponent<Animator>().Play("end_mot2");
		Engine.Frame();
		Assert.NotSame(old, BannerView.Last);
		Assert.True(BannerView.Last.IsShown);
		Assert.False(m.end_zukan);
		Engine.Run(0.4f);
		Assert.Equal("zukan", Engine.LoadedScene);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void banner_interstitial_and_resume_ads()
	{
		st_maneger m = Scenes.Boot();
		// Building hint_m loads a banner at once but shows it only on the next frame.
		Engine.Build(() => Scenes.Blank(Scenes.Obj("hint_m", null, true, typeof(hint_m))));
		Assert.True(BannerView.Last.IsLoaded);
		Assert.False(BannerView.Last.IsShown);
		Engine.Frame();
		Assert.True(BannerView.Last.IsShown);

		// With hint_on at 1, three resumes in a row show no interstitial.
		m.hint_on = 1;
		for (int i = 0; i < 3; i++) m.SendMessage("OnApplicationPause", false);
		Assert.Equal(0, InterstitialAd.ShowCount);
		// After AppLovin.ShowInterstitial and 1.1 s, hint_on is 0 again. ShowCount then traces the
		// pacing: a pause and resume reach 1, the next resume stays at 1, the one after reaches 2,
		// and pause, resume, resume reach 3.
		AppLovin.ShowInterstitial();
		Engine.Run(1.1f);
		Assert.Equal(0, m.hint_on);
		m.SendMessage("OnApplicationPause", true);
		m.SendMessage("OnApplicationPause", false);
		Assert.Equal(1, InterstitialAd.ShowCount);
		m.SendMessage("OnApplicationPause", false);
		Assert.Equal(1, InterstitialAd.ShowCount);
		m.SendMessage("OnApplicationPause", false);
		Assert.Equal(2, InterstitialAd.ShowCount);
		m.SendMessage("OnApplicationPause", true);
		m.SendMessage("OnApplicationPause", false);
		m.SendMessage("OnApplicationPause", false);
		Assert.Equal(3, InterstitialAd.ShowCount);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void one_localized_object_per_system_language()
	{
		// loc is switched on once per language, so UISpriteLocalize chooses again each time. The
		// children start in mixed states, so a child left on from an earlier choice would fail the
		// check.
		UISpriteLocalize loc = null;
		Engine.Build(() => {
			loc = Scenes.Obj("loc", null, false, typeof(UISpriteLocalize)).GetComponent<UISpriteLocalize>();
			loc.objJPN = Scenes.Obj("jp", loc.gameObject);
			loc.objENG = Scenes.Obj("en", loc.gameObject, false);
			loc.objCHI = Scenes.Obj("chi", loc.gameObject);
			loc.objCHI2 = Scenes.Obj("chi2", loc.gameObject);
		});
		foreach (var (lang, shown) in new[] { (SystemLanguage.Japanese, "jp"), (SystemLanguage.ChineseSimplified, "chi"),
				(SystemLanguage.ChineseTraditional, "chi2"), (SystemLanguage.French, "en") }) {
			// Only the child for the current language may be active; French falls back to en.
			Application.systemLanguage = lang;
			loc.gameObject.SetActive(true);
			foreach (GameObject o in new[] { loc.objJPN, loc.objENG, loc.objCHI, loc.objCHI2 })
				Assert.Equal(o.name == shown, o.activeSelf);
			loc.gameObject.SetActive(false);
		}
	}

	[Fact]
	public void effects_close_remove_cycle_and_launch()
	{
		CloseEffect close = null;
		GameObject dots = null, spark = null, snd = null, box = null, rope = null, door = null;
		Engine.Build(() => {
			close = Scenes.Obj("close", null, true, typeof(Animator), typeof(CloseEffect)).GetComponent<CloseEffect>();
			spark = Scenes.Obj("spark", null, true, typeof(ParticleSystem), typeof(Particle_destroy));
			Scenes.Blank(Scenes.Obj("hikari", null, true, typeof(hikari)));
			GameObject.Find("hikari").GetComponent<hikari>().hikari_o = Scenes.Prefab("hikari_o", typeof(hikari_o));
			snd = Scenes.Obj("ochi", null, true, typeof(AudioSource), typeof(ochi_sound_saisei));
			Scenes.Blank(snd);
			dots = Scenes.Obj("dots", null, true, typeof(ochi_load_ten));
			ochi_load_ten t = dots.GetComponent<ochi_load_ten>();
			t.ten1 = Scenes.Obj("ten1", dots); t.ten2 = Scenes.Obj("ten2", dots, false); t.ten3 = Scenes.Obj("ten3", dots, false);
			box = Scenes.Obj("danbol", null, true, typeof(del_obj));
			rope = Scenes.Obj("rope", null, true, typeof(cut));
			door = Scenes.Obj("door3", null, true, typeof(Animator), typeof(BoxCollider), typeof(DoorController));
			foreach (GameObject g in new[] { box, rope, door }) Scenes.Blank(g);
		});
		Engine.Frame();
		// The effects are started back to back so that the timeline below can check each one.
		close.end_effz();
		Assert.True(close.GetComponent<Animator>().GetBool("toji"));
		GameObject.Find("hikari").GetComponent<hikari>().hikari_on();
		Assert.NotNull(GameObject.Find("hikari_o(Clone)"));
		rope.transform.position = new Vector3(2, 1, 0);
		rope.GetComponent<cut>().cut_i();
		door.transform.position = new Vector3(-1, 0, 3);
		box.GetComponent<del_obj>().danbol_bakuha(door);
		// OpenDoor plays d3_op, switches the collider off and spawns door_se; col_f switches the
		// collider back on.
		door.GetComponent<DoorController>().OpenDoor();
		Assert.Equal("d3_op", door.GetComponent<Animator>().state);
		Assert.False(door.GetComponent<BoxCollider>().enabled);
		Assert.NotNull(GameObject.Find("door_se(Clone)"));
		door.GetComponent<DoorController>().col_f();
		Assert.True(door.GetComponent<BoxCollider>().enabled);

		// At 0.52 s toji is cleared and the rope is destroyed, with cut_item left at the rope's
		// old position (2,1,0). The dots have moved from ten1 to ten2, and the sound object still
		// exists.
		Engine.Run(0.52f);
		Assert.False(close.GetComponent<Animator>().GetBool("toji"));
		Assert.True(close.gameObject.activeSelf);
		Assert.True(rope == null);
		Assert.Equal(new Vector3(2, 1, 0), GameObject.Find("cut_item(Clone)").transform.position);
		Assert.True(dots.GetComponent<ochi_load_ten>().ten2.activeSelf && !dots.GetComponent<ochi_load_ten>().ten1.activeSelf);
		Assert.True(snd != null);
		Engine.Run(0.5f);
		Assert.True(snd == null);
		Assert.True(dots.GetComponent<ochi_load_ten>().ten3.activeSelf && !dots.GetComponent<ochi_load_ten>().ten2.activeSelf);
		// At 2.02 s close is inactive and the box is destroyed, leaving kemuri_eff at the door's
		// position (-1,0,3). The spark lasts until after the next 3 s; the hikari_o clone lasts
		// until 5.02 s and is gone by 8.12 s.
		Engine.Run(1.0f);
		Assert.False(close.gameObject.activeSelf);
		Assert.True(box == null);
		Assert.Equal(new Vector3(-1, 0, 3), GameObject.Find("kemuri_eff(Clone)").transform.position);
		Assert.True(spark != null);
		Engine.Run(3f);
		Assert.True(spark == null);
		Assert.NotNull(GameObject.Find("hikari_o(Clone)"));
		Engine.Run(3.1f);
		Assert.Null(GameObject.Find("hikari_o(Clone)"));

		// Both hierarchies use the bone names Hips and Spine. With the argument 2, each local
		// rotation is expected to be copied and the Hips rigidbody to get velocity (50,60,0).
		GameObject src = new GameObject("ba00"), dst = new GameObject("ragdoll");
		GameObject hips = Scenes.Obj("Hips", src), spine = Scenes.Obj("Spine", hips);
		GameObject dHips = Scenes.Obj("Hips", dst, true, typeof(Rigidbody)), dSpine = Scenes.Obj("Spine", dHips);
		hips.transform.localRotation = Quaternion.Euler(0, 90, 0);
		spine.transform.localRotation = Quaternion.Euler(30, 0, 0);
		dst.AddComponent<RagdollGenerator>().CopyTransform(src.transform, dst.transform, 2);
		Assert.Equal(hips.transform.localRotation, dHips.transform.localRotation);
		Assert.Equal(spine.transform.localRotation, dSpine.transform.localRotation);
		Assert.Equal(new Vector3(50, 60, 0), dHips.GetComponent<Rigidbody>().velocity);
		// GetDisplacement is expected to return the offset (10,4,0) divided by 5, that is
		// (2,0.8,0).
		Assert.Equal(new Vector3(2, 0.8f, 0), MoveAnime.GetDisplacement(Vector3.zero, new Vector3(10, 4, 0), 5f));
		Assert.Empty(Engine.Errors);
	}
}
