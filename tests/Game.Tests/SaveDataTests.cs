/*
 * Checks how st_maneger reads and writes PlayerPrefs at the moment its component is added. A first
 * launch writes defaults, a later launch reads the saved keys back, and new_game decides whether a
 * saved run is reset. The component is created with AddComponent, so the checks run right after it
 * initialises.
 */
using UnityEngine;
using Xunit;

[Collection("engine")]
public class SaveDataTests
{
	public SaveDataTests() { Engine.Reset(); }

	[Fact]
	public void first_launch_writes_defaults_and_a_relaunch_reads_them_back()
	{
		st_maneger first = new GameObject("st_maneger").AddComponent<st_maneger>();
		Assert.Equal(1, PlayerPrefs.GetInt("st_start01"));
		Assert.Equal(1, PlayerPrefs.GetInt("st_lv"));
		Assert.Equal(0, PlayerPrefs.GetInt("tuto"));
		Assert.Equal(0, PlayerPrefs.GetInt("sound_sw"));
		Assert.Equal(first.raretu_set, PlayerPrefs.GetInt("raretu_set"));

		// The keys are changed behind the live instance, which must survive the "st" load and stay
		// Instance. Only a new instance, created after the old one is destroyed, reads st_lv 7 and
		// sound_sw 1.
		PlayerPrefs.SetInt("st_lv", 7);
		PlayerPrefs.SetInt("new_game", 1);
		PlayerPrefs.SetInt("sound_sw", 1);
		Engine.LoadScene("st");
		Engine.Frame();
		Assert.True(first != null);
		Assert.Same(first, st_maneger.Instance);
		Object.Destroy(first.gameObject);
		Engine.Frame();

		st_maneger again = new GameObject("st_maneger").AddComponent<st_maneger>();
		Assert.Equal(7, again.st_lv);
		Assert.Equal(1, again.sound_sw);
		Assert.Same(again, st_maneger.Instance);
	}

	[Fact]
	public void New_game_swaps_the_saved_order_and_resets_the_run_only_when_new_game_is_0()
	{
		// Each case is (new_game, saved raretu_set, expected order). With new_game 0 the orders 1
		// and 2 swap, and st_lv, sintyoku and game_over reset; with 1 everything is kept.
		foreach (var (newGame, saved, order) in new[] { (0, 1, 2), (0, 2, 1), (1, 1, 1) }) {
			Engine.Reset();
			PlayerPrefs.SetInt("st_start01", 1);
			PlayerPrefs.SetInt("new_game", newGame);
			PlayerPrefs.SetInt("raretu_set", saved);
			PlayerPrefs.SetInt("st_lv", 7);
			PlayerPrefs.SetInt("sintyoku", 4);
			PlayerPrefs.SetInt("game_over", 3);
			st_maneger m = new GameObject("st_maneger").AddComponent<st_maneger>();
			Assert.Equal(order, m.raretu_set);
			Assert.Equal(order, PlayerPrefs.GetInt("raretu_set"));
			Assert.Equal(newGame == 0 ? 1 : 7, PlayerPrefs.GetInt("st_lv"));
			Assert.Equal(newGame == 0 ? 0 : 4, PlayerPrefs.GetInt("sintyoku"));
			Assert.Equal(newGame == 0 ? 0 : 3, PlayerPrefs.GetInt("game_over"));
			Assert.Equal(newGame == 0 ? 0 : 3, m.game_over);
		}
	}
}
