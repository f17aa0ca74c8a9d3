/*
 * Treasure chest. open_t and open_t2 wait the given delay, play the open sound and animation, and
 * then after 2 more seconds hand off to item_m: the first passes the current stage number, the
 * second calls item2_st10. p_o_n plays the animation without sound, turns off the box collider and
 * calls hiyaku_umi_g on ba00's chara_koudou.
 */
using UnityEngine;

public class takara : MonoBehaviour {
	Animator anim;
	item_m item_m;
	st_maneger st_maneger;
	public GameObject takara_open;
	GameObject sound_i;
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
		item_m = GameObject.Find("item_m").GetComponent<item_m>();
		st_maneger = GameObject.Find("st_maneger").GetComponent<st_maneger>();
		// On stages 3 and 10 the chest starts with its collider off, so it gets no collision or
		// trigger contact there.
		if(st_maneger.st_lv == 3|| st_maneger.st_lv == 10){
			GetComponent<Collider>().enabled = false;
		}
	}
	public void open_t(float time){
		Invoke("p_o",time);
	}
	public void open_t2(float time){
		Invoke("p_o2",time);
	}
	void get_ui(){
		item_m.item1_meirei1(st_maneger.st_lv);
	}

	void get_ui2(){
		item_m.item2_st10();
	}
	public void p_o_a(){
		anim.Play("takara_o");
	}
	void p_o(){
		sound_i = Instantiate(takara_open) as GameObject;
		anim.Play("takara_o");
		Invoke("get_ui",2f);
	}
	void p_o2(){
		sound_i = Instantiate(takara_open) as GameObject;
		anim.Play("takara_o");
		Invoke("get_ui2",2f);
	}
	public void p_o_n(){
		anim.Play("takara_o");
		GetComponent<BoxCollider>().enabled = false;
		chara_koudou chara_koudou = GameObject.Find("ba00").GetComponent<chara_koudou>();
		chara_koudou.hiyaku_umi_g();
	}
	// Update is called once per frame
	void Update () {
		
	}
}
