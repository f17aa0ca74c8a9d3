/*
 * Stage-select button. On its first click it maps its own GameObject name, st1_l through st30_l,
 * to the matching st_lv on the shared st_maneger, then asks FadeManager to load the st scene. The
 * manager is looked up by name in Start, so that object must exist in the scene by then.
 */
using UnityEngine;

public class st_seni : MonoBehaviour {
	st_maneger st_maneger;
	/// <summary>
	/// Latches after the first click, so st_lv is assigned only once per button instance.
	/// </summary>
	bool ones;
	// Use this for initialization
	void Start () {
		st_maneger = GameObject.Find("st_maneger").GetComponent<st_maneger>();
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnClick(){
		if(!ones){
			ones = true;
			// A name outside st1_l to st30_l leaves st_lv unchanged, so the st scene opens with
			// whatever stage was set before, for example by new_game_f.
			if(transform.name == "st1_l"){
				print ("st1_l");
				st_maneger.st_lv = 1;
			}else if(transform.name == "st2_l"){
				st_maneger.st_lv = 2;
			}else if(transform.name == "st3_l"){
				st_maneger.st_lv = 3;
			}else if(transform.name == "st4_l"){
				st_maneger.st_lv = 4;
			}else if(transform.name == "st5_l"){
				st_maneger.st_lv = 5;
			}else if(transform.name == "st6_l"){
				st_maneger.st_lv = 6;
			}else if(transform.name == "st7_l"){
				st_maneger.st_lv = 7;
			}else if(transform.name == "st8_l"){
				st_maneger.st_lv = 8;
			}else if(transform.name == "st9_l"){
				st_maneger.st_lv = 9;
			}else if(transform.name == "st10_l"){
				st_maneger.st_lv = 10;
			}else if(transform.name == "st11_l"){
				st_maneger.st_lv = 11;
			}else if(transform.name == "st12_l"){
				st_maneger.st_lv = 12;
			}else if(transform.name == "st13_l"){
				st_maneger.st_lv = 13;
			}else if(transform.name == "st14_l"){
				st_maneger.st_lv = 14;
			}else if(transform.name == "st15_l"){
				st_maneger.st_lv = 15;
			}else if(transform.name == "st16_l"){
				st_maneger.st_lv = 16;
			}else if(transform.name == "st17_l"){
				st_maneger.st_lv = 17;
			}else if(transform.name == "st18_l"){
				st_maneger.st_lv = 18;
			}else if(transform.name == "st19_l"){
				st_maneger.st_lv = 19;
			}else if(transform.name == "st20_l"){
				st_maneger.st_lv = 20;
			}else if(transform.name == "st21_l"){
				st_maneger.st_lv = 21;
			}else if(transform.name == "st22_l"){
				st_maneger.st_lv = 22;
			}else if(transform.name == "st23_l"){
				st_maneger.st_lv = 23;
			}else if(transform.name == "st24_l"){
				st_maneger.st_lv = 24;
			}else if(transform.name == "st25_l"){
				st_maneger.st_lv = 25;
			}else if(transform.name == "st26_l"){
				st_maneger.st_lv = 26;
			}else if(transform.name == "st27_l"){
				st_maneger.st_lv = 27;
			}else if(transform.name == "st28_l"){
				st_maneger.st_lv = 28;
			}else if(transform.name == "st29_l"){
				st_maneger.st_lv = 29;
			}else if(transform.name == "st30_l"){
				st_maneger.st_lv = 30;
			}
		}
		// Sits outside the ones guard, so every click, repeats included, calls LoadLevel for the
		// st scene again.
		FadeManager.Instance.LoadLevel ("st", 0.3f);
	}
}
