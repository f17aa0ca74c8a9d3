using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Plays the scene files' part: Unity scenes are not in the repo, so the builders here make the objects
/// the scripts look up by name, wired as a scene would wire them, with blank placeholders for art,
/// sounds and prefabs.
/// </summary>
public static partial class Scenes
{
	/// <summary>Run at the end of Stage(), inside the scene build: stage-specific objects and haichi prefab overrides.</summary>
	public static Action StageExtras;
	/// <summary>Objects built hidden (panels, icons, held items): the start reports when they show.</summary>
	public static readonly List<GameObject> Panels = new List<GameObject>();
	static readonly List<GameObject> built = new List<GameObject>();
	static item_m im;
	static config cf;

	/// <summary>A scene object with the given components (and a BoxCollider's tag, name and parent as asked).</summary>
	public static GameObject Obj(string name, GameObject parent = null, bool active = true, params Type[] components)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		foreach (Type t in components) go.AddComponent(t);
		go.SetActive(active);
		built.Add(go);
		if (!active) Panels.Add(go);
		return go;
	}

	/// <summary>A prefab asset: outside the scene until a script instantiates it.</summary>
	public static GameObject Prefab(string name, params Type[] components)
	{
		GameObject go = Engine.Prefab(name);
		foreach (Type t in components) go.AddComponent(t);
		built.Add(go);
		return go;
	}

	/// <summary>Fills every unset public GameObject, Material and AudioClip field of the object's scripts with a blank placeholder named after the field.</summary>
	public static void Blank(GameObject go)
	{
		foreach (Component c in go.GetComponents<Component>())
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
				if (f.GetValue(c) as UnityEngine.Object != null) continue;
				if (f.FieldType == typeof(GameObject)) f.SetValue(c, Engine.Prefab(f.Name));
				else if (f.FieldType == typeof(Material)) f.SetValue(c, new Material(f.Name));
				else if (f.FieldType == typeof(AudioClip)) f.SetValue(c, AudioClip.Create(f.Name, 44100, 1, 44100, false));
			}
	}

	/// <summary>NGUI's click on a button: OnClick by SendMessage, then a frame.</summary>
	public static void Click(GameObject button)
	{
		button.SendMessage("OnClick");
		Engine.Frame();
	}

	/// <summary>A real tap: the pointer goes down and up at the object's screen point (CameraMove raycasts it).</summary>
	public static void Tap(GameObject target)
	{
		Camera cam = GameObject.Find("Main Camera").GetComponent<Camera>();
		Vector3 p = cam.WorldToScreenPoint(target.transform.position);
		Engine.SetPointer(p, true);
		Engine.Run(0.06f);
		Engine.SetPointer(p, false);
		Engine.Frame();
	}

	public static void Register()
	{
		Engine.RegisterScene("tittle0", Title);
		Engine.RegisterScene("st", Stage);
	}

	/// <summary>The persistent "st_maneger" object as a launch makes it.</summary>
	public static st_maneger Boot()
	{
		GameObject go = null;
		Engine.Build(() => go = Obj("st_maneger", null, true, typeof(st_maneger), typeof(GoogleMobileAdsDemoScript)));
		return go.GetComponent<st_maneger>();
	}

	/// <summary>For tests: a returning player at stage st_lv, the "st" scene loaded and its intro over.</summary>
	public static void Play(int st_lv, int tuto = 6)
	{
		Engine.Reset();
		Register();
		PlayerPrefs.SetInt("st_start01", 1);
		PlayerPrefs.SetInt("new_game", 1);
		PlayerPrefs.SetInt("st_lv", st_lv);
		PlayerPrefs.SetInt("sintyoku", st_lv - 1);
		PlayerPrefs.SetInt("tuto", tuto);
		if (tuto == 6) PlayerPrefs.SetInt("tuto_first", 1);
		Boot();
		Engine.LoadScene("st");
		Engine.Run(1.2f);
	}

	public static void Title()
	{
		built.Clear(); Panels.Clear();
		Obj("Main Camera", null, true, typeof(Camera));
		cont_m c = Obj("cont_m", null, true, typeof(cont_m)).GetComponent<cont_m>();
		c.cont_a = Obj("cont_a");
		c.cont_b = Obj("cont_b");
		c.new_a = Obj("st1_l", null, true, typeof(st_seni));
		c.new_b = Obj("new_b");
		c.new_a.transform.position = c.new_b.transform.position = new Vector3(-2, -1, 0);
	}

	public static void Set(object o, string field, object v) { o.GetType().GetField(field).SetValue(o, v); }

	/// <summary>Objects named after the script's fields, set on them.</summary>
	static void Kids(object script, GameObject parent, bool active, string fields, params Type[] comps)
	{
		foreach (string f in fields.Split(' ')) Set(script, f, Obj(f, parent, active, comps));
	}

	static string Range(string prefix, int from, int to)
	{
		List<string> s = new List<string>();
		for (int i = from; i <= to; i++) s.Add(prefix + i);
		return string.Join(" ", s);
	}

	/// <summary>A hidden window (Animator for its close animation), with a close button running get_ui when named.</summary>
	static GameObject Panel(string name, GameObject parent = null, string close = null)
	{
		GameObject p = Obj(name, parent, false, typeof(Animator));
		if (close != null) Close(close, p);
		return p;
	}

	/// <summary>A close button running get_ui for the panel.</summary>
	public static get_ui Close(string name, GameObject panel)
	{
		get_ui g = Obj(name, panel, true, typeof(get_ui)).GetComponent<get_ui>();
		g.oya = panel; g.item_m = im; g.config = cf;
		return g;
	}

	static T Ui<T>(string name, GameObject parent = null) where T : Component
	{
		GameObject go = Obj(name, parent, true, typeof(UILabel));
		return typeof(T) == typeof(UILabel) ? go.GetComponent<T>() : (T)go.AddComponent(typeof(T));
	}

	/// <summary>The "st" scene: the objects every stage shares, stage 1's props, then StageExtras.</summary>
	public static void Stage()
	{
		built.Clear(); Panels.Clear();
		im = Obj("item_m", null, true, typeof(item_m)).GetComponent<item_m>();
		cf = Obj("config", null, true, typeof(config)).GetComponent<config>();
		cf.item_m = im; im.config = cf;
		GameObject yuka = Obj("yuka", null, true, typeof(BoxCollider));
		yuka.transform.position = new Vector3(0, -0.5f, -2);
		yuka.GetComponent<BoxCollider>().size = new Vector3(60, 1, 30);

		GameObject cam = Obj("Main Camera", null, true, typeof(Camera), typeof(CameraMove), typeof(Rigidbody), typeof(Animator), typeof(sound_onoff));
		cam.transform.position = new Vector3(0, 1.45f, -10);
		CameraMove cm = cam.GetComponent<CameraMove>();
		cm.MainCamera = cam.GetComponent<Camera>(); cm.item_m = im; cm.config = cf;
		cm.bgm = Prefab("bgm1");
		cm.hiyaku = Prefab("hiyaku");
		Obj("hiyaku_c", cm.hiyaku);
		cm.ui_clear = Panel("ui_clear");
		cm.ui_dead = Panel("ui_dead");
		nx_st nx = Obj("nx_st", cm.ui_clear, true, typeof(nx_st)).GetComponent<nx_st>();
		nx.label0 = Ui<UILabel>("nx_l0", nx.gameObject);
		nx.label1 = Ui<UILabel>("nx_l1", nx.gameObject);

		GameObject ba = Obj("ba00", null, true, typeof(Animator), typeof(BoxCollider), typeof(chara_koudou));
		ba.tag = "Player";
		ba.transform.position = new Vector3(0, 0, -1);
		ba.GetComponent<BoxCollider>().center = new Vector3(0, 0.9f, 0);
		ba.GetComponent<BoxCollider>().size = new Vector3(0.6f, 1.8f, 0.6f);
		chara_koudou ck = ba.GetComponent<chara_koudou>();
		ck.CameraMove = cm; ck.item_m = im; ck.config = cf;
		// The camera's aim point on the floor, where the hint pans end.
		ck.MainCam_pos = Obj("MainCam_pos", cam);
		ck.MainCam_pos.transform.localPosition = new Vector3(0, -1.45f, 10);
		Kids(ck, ba, true, "hip d_atama megane");
		Kids(ck, ba, false, "eff_tame magic_hand dainamai helmet dori_helmet hushigi ax_g ax_s ax_n baketu ba_hammer rope glove_r glove_l kama_r0 kama_l0 kama_r1 kama_l1");
		ck.eff_z_o = Obj("eff_z_o", ba, false, typeof(Animator), typeof(CloseEffect));
		ck.magonote = Obj("magonote_te", ba, false, typeof(MeshRenderer), typeof(magonote_col));
		im.magonote_col = ck.magonote.GetComponent<magonote_col>();
		im.magonote_col.item_m = im;
		ck.h_ui = Panel("h_ui");
		ck.h_uim = Obj("h_uim", ck.h_ui, true, typeof(MeshRenderer));
		ck.st6_hint = Panel("st6_hint");
		ck.game_over = Ui<game_over>("gameover");

		// The item window, its labels and icons; the tutorial panels; the stage windows.
		im.get_ui1 = Panel("get_ui1", null, "get_batu");
		Kids(im, im.get_ui1, false, "get_jpen");
		Kids(im, im.get_ui1, false, "get_chi get_chi2", typeof(TextMesh));
		foreach (string f in "label_j label_e label_ora label_spe label_doi label_fra label_ita label_por label_ros label_kan label_chi".Split(' '))
			Set(im, f, Ui<UILabel>(f, im.get_ui1));
		Kids(im, im.get_ui1, false, Range("g_icon", 1, 3) + " " + Range("g_icon", 10, 26));
		for (int i = 1; i <= 4; i++) {
			GameObject tu = Panel("tu" + i, null, "tuto" + i);
			tu.AddComponent<tuto_sound>();
			Set(im, "tu" + i, tu);
		}
		im.tu3y = Panel("tu3y");
		im.tu4y = Panel("tu4y");
		foreach (string f in "st2_n st3_n st4_n st5_n st4_hon st5_iro st6_n st7_n st7_daial st7_douzou st8_ono st8_tv st8_n st8_hon st9_rocket st9_n st9_tana st9_hon st9_rocket2 st10_n st10_n2 st10_n3".Split(' '))
			Set(im, f, Panel(f));

		// The item buttons bt1..bt5 (icon shown when an item is held, "to" when it is selected).
		button_all all = Obj("button_all", null, true, typeof(button_all)).GetComponent<button_all>();
		Kids(im, all.gameObject, false, Range("icon", 1, 26), typeof(UISprite));
		GameObject hushigi_bg = Panel("hushigi_bg");
		for (int i = 1; i <= 5; i++) {
			item_b b = Obj("bt" + i, all.gameObject, true, typeof(item_b)).GetComponent<item_b>();
			b.item_m = im; b.chara_koudou = ck; b.button_all = all; b.hushigi_bg = hushigi_bg;
			b.no = Obj("no", b.gameObject);
			b.to = Obj("to", b.gameObject, false);
			Set(all, "bt" + i, b);
		}

		t1 t = Obj("t1", null, true, typeof(t1)).GetComponent<t1>();
		Kids(t, t.gameObject, false, "magonote helmet hushigi");
		Ui<stage_no>("stage_no");
		Ui<h_kosu>("h_kosu");
		Obj("PlacementExample", null, true, typeof(PlacementExample));
		hint_m hm = Obj("hint_m", null, true, typeof(hint_m)).GetComponent<hint_m>();
		hm.item_m = im;
		Kids(hm, null, false, "hint1_1 hint2_1 hint3_1 hint4_1 hint5_1 hint5_2 hint6_1 hint7_1 hint7_2 hint7_3 hint8_1 hint8_2 hint9_1 hint9_2 hint9_3 hint10_1 hint10_2 hint10_3");
		game_over_re gr = Obj("game_m", null, true, typeof(game_over_re)).GetComponent<game_over_re>();
		gr.item_m = im; gr.game_over = ck.game_over; gr.gm = Panel("gm"); gr.gm2 = Panel("gm2");

		// The settings window (hint button, sound switch) and the game-over window (retry through an ad).
		cf.c_w = Panel("c_w");
		foreach (GameObject w in new[] { cf.c_w, cm.ui_dead }) {
			hint h = Obj(w == cf.c_w ? "hint_b" : "ngov_b", w, true, typeof(hint)).GetComponent<hint>();
			h.item_m = im; h.hint_m = hm; h.game_over_re = gr;
			h.get_ui = Close(w == cf.c_w ? "con_batu" : "ngov_batu", w);
			h.get_ui.hint = h;
		}
		sound_h_onof s = Obj("sound_b", cf.c_w, true, typeof(sound_h_onof)).GetComponent<sound_h_onof>();
		s.on_f = Obj("on_f", s.gameObject);
		s.off_f = Obj("off_f", s.gameObject, false);

		// haichi's props: stage 1's bed and scratcher, then a generic prop for every other field.
		haichi hc = Obj("haichi", null, true, typeof(haichi)).GetComponent<haichi>();
		hc.chara_koudou = ck; ck.haichi = hc;
		hc.bed = Prefab("bed", typeof(bed));
		GameObject sheet = Obj("bed_s", hc.bed, true, typeof(BoxCollider), typeof(cut));
		sheet.GetComponent<BoxCollider>().center = new Vector3(0, 0.4f, 0);
		sheet.GetComponent<BoxCollider>().size = new Vector3(2, 0.8f, 1);
		sheet.GetComponent<cut>().cut_item = Prefab("bed_cut", typeof(hiyaku_umi));
		sheet.GetComponent<cut>().cut_item.GetComponent<hiyaku_umi>().taiming = 1f;
		hc.magonote = Prefab("magonote", typeof(BoxCollider), typeof(magonote), typeof(del_obj));
		hc.magonote.GetComponent<BoxCollider>().center = new Vector3(0, 0.25f, 0);
		hc.magonote.GetComponent<magonote>().shadow = Obj("shadow", hc.magonote);
		foreach (FieldInfo f in typeof(haichi).GetFields())
			if (f.FieldType == typeof(GameObject) && f.GetValue(hc) == null) {
				GameObject p = Prefab(f.Name, typeof(BoxCollider), typeof(Animator));
				Type script = typeof(haichi).Assembly.GetType(f.Name);
				if (script != null && script.IsSubclassOf(typeof(MonoBehaviour))) p.AddComponent(script);
				f.SetValue(hc, p);
			}
		foreach (FieldInfo f in typeof(haichi).GetFields())
			if (f.FieldType == typeof(GameObject)) ((GameObject)f.GetValue(hc)).tag = "obj";

		if (StageExtras != null) StageExtras();
		foreach (GameObject go in built.ToArray()) Blank(go);
	}
}
