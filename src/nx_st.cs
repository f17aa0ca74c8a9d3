/*
 * Shows the previous and current progress counts from st_maneger on two labels, then waits three
 * seconds. After that it either fades back into the "st" scene, or, when progress reaches 10,
 * removes the ad banner and starts a novel script chosen by system language.
 */
using UnityEngine;

public class nx_st : MonoBehaviour {
	private st_maneger st_maneger;
	public UILabel label0;
	public UILabel label1; 
	public GameObject eff;
	public GameObject sound;
	private GameObject sound_i;
	private int kosu;
	private GoogleMobileAdsDemoScript GoogleMobileAdsDemoScript;


	// Use this for initialization
	void Start () {
		st_maneger = GameObject.Find ("st_maneger").GetComponent<st_maneger>();
		GoogleMobileAdsDemoScript = GameObject.Find ("st_maneger").GetComponent<GoogleMobileAdsDemoScript>();
		// kosu is one less than sintyoku, so with sintyoku 4, label0 reads 3 and label1 reads 4.
		kosu = st_maneger.sintyoku - 1;
		label0.text = kosu.ToString ();
		label1.text = st_maneger.sintyoku.ToString(); 
		Invoke ("next_st", 3);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void eff_v(){
		eff.SetActive (true);
		sound_i = Instantiate (sound)as GameObject;
	}

	void next_st(){
		// Only exactly 10 takes the novel branch, and the banner is destroyed before the script
		// starts. The script is chosen by comparing the language enum's name, and every language
		// besides the three listed gets "tall/scene1e".
		if (st_maneger.sintyoku == 10) {
			GoogleMobileAdsDemoScript.bannerView.Destroy ();
			if("Japanese" == Application.systemLanguage.ToString()){
				Novel.NovelSingleton.StatusManager.callJoker("tall/scene1",string.Empty);
			}else if("ChineseSimplified" == Application.systemLanguage.ToString()){
				Novel.NovelSingleton.StatusManager.callJoker("tall/scene1chi",string.Empty);
			}else if("ChineseTraditional" == Application.systemLanguage.ToString()){
				Novel.NovelSingleton.StatusManager.callJoker("tall/scene1chi2",string.Empty);
			}else{
				Novel.NovelSingleton.StatusManager.callJoker("tall/scene1e",string.Empty);
			}
		} else {
			FadeManager.Instance.LoadLevel ("st", 0.3f);
		}
	}

}
