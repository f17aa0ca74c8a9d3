/*
 * Plays a first session from a fresh install, one printed line per step. It resets the engine,
 * registers the scene builders and boots the persistent manager. It then drives input through the
 * title, stage 1's tutorial, picking up and selecting the scratcher, and cutting the bed, up to
 * the clear screen and the next stage. Watch runs every frame and reports objects that change
 * visibility. The run ends by listing the saved PlayerPrefs and the error count.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The start: plays Unity's part for a first session (fresh install): the title, the stage button,
/// stage 1 with its tutorial to the clear screen and the next stage; one line per step.
/// </summary>
public static class Program
{
	/// <summary>
	/// Last reported state per object; a missing key reads as false, so an object built hidden is
	/// reported only once it first shows.
	/// </summary>
	static readonly Dictionary<GameObject, bool> shown = new Dictionary<GameObject, bool>();

	static void Say(string line) { Console.WriteLine("> " + line); }

	/// <summary>Each frame: reports the objects built hidden (panels, icons, held items) that show or hide.</summary>
	static void Watch()
	{
		// Loops over a copy of Panels, because each scene build clears and refills that list.
		foreach (GameObject p in Scenes.Panels.ToArray()) {
			// A null entry counts as hidden.
			bool on = p != null && p.activeSelf, was;
			shown.TryGetValue(p, out was);
			if (on != was) { shown[p] = on; Say(p.name + (on ? " shown" : " hidden")); }
		}
	}

	/// <summary>
	/// Checks done before each frame and gives up after 1000 frames, so a condition that never
	/// comes true ends the wait instead of hanging the run.
	/// </summary>
	static void Until(Func<bool> done) { for (int i = 0; i < 1000 && !done(); i++) Engine.Frame(); }
	static GameObject Find(string name) { return GameObject.Find(name); }
	static string Label(string name) { return Find(name).GetComponent<UILabel>().text; }

	public static void Main()
	{
		Engine.Reset();
		Scenes.Register();
		Engine.OnFrame += Watch;
		st_maneger st = Scenes.Boot();
		Say("launch: st_lv " + st.st_lv + ", tuto " + st.tuto + ", stage order " + st.raretu_set);
		Engine.Build(() => Scenes.Obj("boot", null, true, typeof(tittle00)));
		Engine.Run(0.1f);
		Say("continue buttons shown: " + (Find("cont_a") != null) + "; click st1_l");
		Scenes.Click(Find("st1_l"));
		Engine.Run(1.5f);
		item_m im = Find("item_m").GetComponent<item_m>();
		Say("stage " + Label("stage_no") + ", progress " + Label("h_kosu") + "; close tu1");
		Scenes.Click(Find("tuto1"));
		Engine.Run(0.6f);

		Say("swipe the floor");
		Vector3 p = new Vector3(640, 150, 0);
		// Holds the pointer down for ten frames, moving it 10 pixels left each frame, from x 640
		// to 540.
		for (int i = 0; i < 10; i++) { Engine.SetPointer(p, true); Engine.Frame(); p.x -= 10; }
		Engine.Run(0.2f);
		// The pointer is released at x 540.
		Engine.SetPointer(p, false);
		Engine.Run(3.2f);
		Say("camera x " + Find("Main Camera").transform.position.x.ToString("0.00") + "; close tu2");
		Scenes.Click(Find("tuto2"));
		Engine.Run(0.6f);

		Say("tap the scratcher");
		Scenes.Tap(Find("magonote(Clone)"));
		Engine.Run(5f);
		Say("get window: \"" + im.label_j.text + "\" / \"" + im.label_e.text + "\"; item1 " + im.item1 + "; close it");
		Scenes.Click(Find("get_batu"));
		Engine.Run(1.2f);
		Say("select the scratcher on bt1");
		Scenes.Click(Find("bt1"));
		Say("item1 " + im.item1 + ", item_use " + im.item_use + "; close tu3");
		Scenes.Click(Find("tuto3"));
		Engine.Run(0.7f);
		Say("close tu4");
		Scenes.Click(Find("tuto4"));
		Engine.Run(0.6f);
		Say("tutorial saved: tuto " + PlayerPrefs.GetInt("tuto") + ", tuto_first " + PlayerPrefs.GetInt("tuto_first"));

		Say("tap the bed");
		Scenes.Tap(Find("bed_s"));
		// Each wait steps single frames until the cutting, the potion and then the clear screen's
		// label appear in turn.
		Until(() => Find("bed_s") == null);
		Say("the bed is cut");
		Until(() => Find("hiyaku(Clone)") != null);
		Say("the potion appears");
		Until(() => Find("nx_l1") != null);
		// Gives the clear screen one frame to run before its labels are read.
		Engine.Frame();
		Say("clear screen: " + Label("nx_l0") + " -> " + Label("nx_l1") + "; saved st_lv " + PlayerPrefs.GetInt("st_lv") + ", sintyoku " + PlayerPrefs.GetInt("sintyoku"));
		Engine.Run(3.5f);
		Say("next stage " + Label("stage_no") + ", progress " + Label("h_kosu"));
		foreach (KeyValuePair<string, object> kv in PlayerPrefs.All) Say("PlayerPrefs " + kv.Key + " = " + kv.Value);
		Say(Engine.Errors.Count + " errors");
	}
}
