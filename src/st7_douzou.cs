/*
 * Runs the statue success step, which st7_douzou_c calls when item_m.item1 equals 2. It swaps the
 * statue visuals and moves the item state from item1 to item2. It also calls item_b.cansel, hides
 * icon2 and the doril1 object, and calls def_atama on the character.
 */
using UnityEngine;


public class st7_douzou : MonoBehaviour {
	
	public GameObject douzou_seikou;
	public GameObject douzou_def;
	public item_m item_m;
	public get_ui get_ui;
	public item_b item_b;



	public GameObject page_se;
	GameObject sound_i;

	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {}
	public void seikou () {

		sound_i = Instantiate (page_se) as GameObject;

		douzou_seikou.SetActive (true);
		douzou_def.SetActive (false);
		item_m.doril_met=true;
		item_m.item1 = 0 ;
		item_m.item2 = 1 ;
		item_b.cansel ();
		item_m.icon2.SetActive (false);
		item_m.doril_meirei0 ();
		item_m.item_use = 0;
		GameObject doril1 = GameObject.Find("doril1");
		doril1.SetActive (false);
		chara_koudou chl = GameObject.Find("ba00").GetComponent<chara_koudou> ();
		chl.def_atama ();
	}
}
