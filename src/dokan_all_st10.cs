/*
 * Plays one of three clip sets on the red, blue and green Animators, selected by item_m.st10_aizu.
 */
using UnityEngine;

public class dokan_all_st10 : MonoBehaviour {
	public GameObject jiji_red;
	public GameObject jiji_blue;
	public GameObject jiji_green;
	public GameObject dokan_h;
	# region レッドプレイヤー
	Animator anim_r;
	# endregion
	# region ブループレイヤー
	Animator anim_b;
	# endregion
	# region グリーンプレイヤー
	Animator anim_g;
	# endregion
	item_m item_m;
	int dokan_h_f;

	void Start () {
		anim_r = jiji_red.GetComponent<Animator>();
		anim_b = jiji_blue.GetComponent<Animator>();
		anim_g = jiji_green.GetComponent<Animator>();
		item_m = GameObject.Find("item_m").GetComponent<item_m>();
	
	}
	
	void Update () {
	
	}

	public void dokan_h_kensaku(){
		dokan_h_f += 1;
		if (dokan_h_f == 3) {
		}
	}
	/// <summary>
	/// Each value from 1 to 3 rotates the same three clips among the three players. Any other value
	/// plays nothing.
	/// </summary>
	public void dokan_jiji(){
		if (item_m.st10_aizu == 1) {
			anim_r.Play("waka_jiji_sword");
			anim_b.Play("waka_jiji_lemon");
			anim_g.Play("waka_jiji_tomato");
		}else if(item_m.st10_aizu == 2){
			anim_r.Play("waka_jiji_lemon");
			anim_b.Play("waka_jiji_tomato");
			anim_g.Play("waka_jiji_sword");
		}else if(item_m.st10_aizu == 3){
			anim_r.Play("waka_jiji_tomato");
			anim_b.Play("waka_jiji_sword");
			anim_g.Play("waka_jiji_lemon");
		}
	}
}
