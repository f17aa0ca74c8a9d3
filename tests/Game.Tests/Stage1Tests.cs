/*
 * Plays stage 1 from start to finish. The hero picks up the scratcher, the bed is shown staying
 * whole without it selected, and then, with the scratcher selected, the bed is cut and the stage
 * runs on to the potion and the clear screen.
 */
using UnityEngine;
using Xunit;

[Collection("engine")]
public class Stage1Tests
{
	public Stage1Tests() { Engine.Reset(); }

	[Fact]
	public void scratcher_on_the_bed_charges_cuts_brings_the_potion_and_clears()
	{
		Scenes.Play(1);
		item_m im = GameObject.Find("item_m").GetComponent<item_m>();
		Scenes.Tap(GameObject.Find("magonote(Clone)"));
		Engine.Run(5);
		Assert.Null(GameObject.Find("magonote(Clone)"));
		Assert.True(im.get_ui1.activeSelf);
		Assert.Equal("I got Scratcher", im.label_e.text);
		Assert.True(im.icon1.activeSelf);
		Scenes.Click(GameObject.Find("get_batu"));
		Engine.Run(0.6f);
		Assert.False(im.get_ui1.activeSelf);

		// The bed without the scratcher selected: the hero walks there, nothing is cut.
		Scenes.Tap(GameObject.Find("bed_s"));
		Engine.Run(6);
		Assert.NotNull(GameObject.Find("bed_s"));
		Assert.False(im.button_rock);

		Scenes.Click(GameObject.Find("bt1"));
		Assert.Equal(2, im.item1);
		Assert.True(GameObject.Find("bt1").transform.Find("to").gameObject.activeSelf);
		// With the item held, the tap runs a timed chain. The charge effect appears by 0.5 s,
		// bed_cut replaces the bed by 1.7 s, the potion appears by 2.9 s, and the clear screen
		// shows "1" by 5.9 s, with st_lv 2 and sintyoku 1 saved.
		Scenes.Tap(GameObject.Find("bed_s"));
		Engine.Run(0.5f);
		Assert.True(GameObject.Find("eff_tame").activeSelf);
		Engine.Run(1.2f);
		Assert.Null(GameObject.Find("bed_s"));
		Assert.NotNull(GameObject.Find("bed_cut(Clone)"));
		Engine.Run(1.2f);
		Assert.NotNull(GameObject.Find("hiyaku(Clone)"));
		Assert.False(GameObject.Find("Main Camera").GetComponent<CameraMove>().ui_clear.activeSelf);
		Engine.Run(3);
		Assert.True(GameObject.Find("Main Camera").GetComponent<CameraMove>().ui_clear.activeSelf);
		Assert.Equal("1", GameObject.Find("nx_l1").GetComponent<UILabel>().text);
		Assert.Equal(2, PlayerPrefs.GetInt("st_lv"));
		Assert.Equal(1, PlayerPrefs.GetInt("sintyoku"));
		Assert.Empty(Engine.Errors);
	}
}
