using UnityEngine;
using Xunit;

[Collection("engine")]
public class SaveDataTests
{
	public SaveDataTests() { Engine.Reset(); }

	[Fact]
	public void J1_first_launch_writes_defaults_and_a_relaunch_reads_them_back()
	{
		st_maneger first = new GameObject("st_maneger").AddComponent<st_maneger>();
		Assert.Equal(1, PlayerPrefs.GetInt("st_start01"));
		Assert.Equal(1, PlayerPrefs.GetInt("st_lv"));
		Assert.Equal(0, PlayerPrefs.GetInt("tuto"));
		Assert.Equal(0, PlayerPrefs.GetInt("sound_sw"));
		Assert.Equal(first.raretu_set, PlayerPrefs.GetInt("raretu_set"));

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
}
