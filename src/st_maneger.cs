/*
 * Keeps game progress on one object that survives scene loads. Awake either seeds PlayerPrefs on
 * first launch or reads the saved values back, then new_game_f resets the stage and picks
 * raretu_set when new_game is 0. Start turns off multi-touch and prepares AppLovin interstitial
 * and rewarded ads, and onAppLovinEventReceived reacts to AppLovin event strings. Other scripts
 * find this object by the name st_maneger and read or write st_lv, game_over and the hint fields
 * directly. Every second resume from pause shows a Google interstitial while hint_on is 0.
 */
using UnityEngine;
#region GoogleMobileAds;
using GoogleMobileAds;
using GoogleMobileAds.Api;
#endregion GoogleMobileAds;
using System;
using System.Linq;
public class st_maneger : SingletonMonoBehaviour<st_maneger>
{

	#region Inspector Variables
	/// <summary>
	/// Current stage number; new_game_f resets it to 1 and st_seni assigns it from stage buttons.
	/// </summary>
	public int st_lv;
	private int st_start01;
	public int sintyoku;	//０はプレイ中１はクリア

	public int new_game;
	public int raretu_set;
	public bool ui_rock;
	public int game_over;
	public int ending;
	public int ending_0;
	public int ending_1;
	public int ending_2;
	public int ending_3;

	public int gov_atai1;
	public int gov_atai2;
	public int gov_atai3;
	public int skip;	//0はスキップＯＫ１はスキップ中
	public int sound_sw;	//効果音・音楽onoff

	public int hint_f;	//ヒントフラグ↑と↓リワードかインタースをどちらを流すか

	/// <summary>
	/// Random roll used only inside new_game_f; which band of 100 it falls in decides raretu_set.
	/// </summary>
	private int ran_s;		//100ごとに三つ

	public bool end_zukan;
	public bool eve_gova;

	/// <summary>
	/// Counts resumes from pause: 1 after the first resume, back to 0 once an interstitial is
	/// shown.
	/// </summary>
	private int applovin_kaisu = 0;		//表示、非表示、　表示非表示は表示にする

	public int tuto;
	public int tuto_first;
	public int gengo;
	private GoogleMobileAdsDemoScript GoogleMobileAdsDemoScript;
	#endregion	
	#region Private Variables

	#endregion
	#region MonoBehaviour Functions

	public void Awake(){
		DontDestroyOnLoad(this.gameObject);
		// A stored 0, which is also what GetInt returns for a missing key, marks a first launch.
		st_start01 =PlayerPrefs.GetInt ("st_start01");
		// On first launch only PlayerPrefs is seeded and the fields keep their defaults, so
		// new_game_f then sees new_game 0 and sets st_lv to 1.
		if(st_start01 == 0){
			st_start01 = 1;
			PlayerPrefs.SetInt ("tuto", 0);
			PlayerPrefs.SetInt ("tuto_first", 0);
			PlayerPrefs.SetInt ("game_over", 0);
			PlayerPrefs.SetInt ("st_lv", 1);
			PlayerPrefs.SetInt ("sintyoku", 0);
			PlayerPrefs.SetInt ("raretu_set", 0);
			PlayerPrefs.SetInt ("new_game", 0);
			PlayerPrefs.SetInt ("st_start01", 1);
			PlayerPrefs.SetInt ("ending_0", 0);
			PlayerPrefs.SetInt ("ending_1", 0);
			PlayerPrefs.SetInt ("ending_2", 0);
			PlayerPrefs.SetInt ("ending_3", 0);
			PlayerPrefs.SetInt ("sound_sw", 0);
		}else if(st_start01 == 1){
			game_over = PlayerPrefs.GetInt ("game_over");
			tuto_first =PlayerPrefs.GetInt ("tuto_first");
			st_lv =PlayerPrefs.GetInt ("st_lv");
			sintyoku =PlayerPrefs.GetInt ("sintyoku");
			raretu_set =PlayerPrefs.GetInt ("raretu_set");
			new_game =PlayerPrefs.GetInt ("new_game");
			ending_0 =PlayerPrefs.GetInt ("ending_0");
			ending_1 =PlayerPrefs.GetInt ("ending_1");
			ending_2 =PlayerPrefs.GetInt ("ending_2");
			ending_3 =PlayerPrefs.GetInt ("ending_3");
			sound_sw =PlayerPrefs.GetInt ("sound_sw");
			tuto =PlayerPrefs.GetInt ("tuto");
		}
		// Must run after the saved fields load, since it reads new_game, tuto_first and
		// raretu_set.
		new_game_f();

	}//awake終わり

	void Start () {
		Input.multiTouchEnabled = false;
		GoogleMobileAdsDemoScript = transform.GetComponent<GoogleMobileAdsDemoScript>();
		gov_atai1 = 1;
		gov_atai2 = 7;
		gov_atai3 = 15;
		AppLovin.InitializeSdk();
		AppLovin.PreloadInterstitial();
		AppLovin.LoadRewardedInterstitial();
		AppLovin.SetUnityAdListener("st_maneger");
	}//start

	void hint_ff(){
		hint_on = 0;
	}
	public int hint_huriwake;
	public int hint_on;
	void onAppLovinEventReceived(string ev) {
		//reward
		if(ev.Contains( "REWARDAPPROVEDINFO")){
		}else if (ev.Contains( "LOADEDREWARDED")){	//表示
		}else if (ev.Contains( "LOADREWARDEDFAILED")){	//表示失敗
		}else if (ev.Contains( "HIDDENREWARDED")){	//表示した場合に試行した
			// Loads another rewarded ad once the shown one is hidden, so one is ready next time.
			AppLovin.LoadRewardedInterstitial();
    	}else{
		//inter
    		if (ev.Contains( "DISPLAYEDINTER")){	//表示
    			// hint_f picks whose h_on runs after an interstitial shows: 0 the hint_m object, 1
    			// the game_m object; hint_ff clears hint_on one second later.
    			if(hint_f == 0){
			hint_m a = GameObject.Find("hint_m").GetComponent<hint_m>();
			a.h_on();
				Invoke("hint_ff",1f);
			}else if(hint_f == 1){
				game_over_re a = GameObject.Find("game_m").GetComponent<game_over_re>();
					a.h_on();
				Invoke("hint_ff",1f);
			}
    		}else if (ev.Contains( "LOADEDINTER")){	//表示
    		}else if (ev.Contains( "LOADINTERFAILED")){	//表示失敗
    		}else if (ev.Contains( "HIDDENINTER")){	//表示した場合に試行した
    			AppLovin.PreloadInterstitial();
    		}
    	}
	}

	public void new_game_f(){
	//新ゲーム始まる	0からスタート
		if(new_game == 0){

			st_lv =1;
			PlayerPrefs.SetInt ("st_lv", 1);
			sintyoku = 0;	//０プレイ中１クリア
			PlayerPrefs.SetInt ("sintyoku", 0);
			game_over = 0;
			if(tuto_first == 0){
				tuto = 0;
			}
			PlayerPrefs.SetInt ("game_over", 0);
			// Random.Range with ints excludes 300, so a fresh roll is 0 to 299. A saved raretu_set
			// of 1 forces 250 and of 2 forces 150, so those two swap on each new game, while 0
			// keeps the roll: 123 gives 1.
			ran_s =UnityEngine.Random.Range (0,300);
			if(raretu_set == 0){
			}else if(raretu_set == 1){
				ran_s =250;
			}else if(raretu_set == 2){
				ran_s =150;
			}
			if(ran_s >= 0 && ran_s <100){
				raretu_set = 0;
				PlayerPrefs.SetInt("raretu_set",0);
			}else if(ran_s >= 100 && ran_s <200){
				raretu_set = 1;
				PlayerPrefs.SetInt("raretu_set",1);
			}else if(ran_s >= 200 && ran_s <=300){
				raretu_set = 2;
				PlayerPrefs.SetInt("raretu_set",2);
			}
		}
}//新ゲーム終わり

	void OnGUI(){
	}

	void OnApplicationPause(bool pauseStatus){
		if(pauseStatus){
		}else{

			// The first resume only arms the counter; the second shows an interstitial when
			// hint_on is 0, otherwise the counter stays 1 and the next resume tries again.
			if(applovin_kaisu == 0){
				applovin_kaisu = 1;
			}else if(applovin_kaisu == 1){
				if(hint_on == 0){
					
					applovin_kaisu = 0;
					GoogleMobileAdsDemoScript.ShowInterstitial();
				}
			}
		}
	}
	#endregion
}
