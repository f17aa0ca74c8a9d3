/*
 * Confirms the item chosen on the three selection buttons: st10_n3c writes sentaku, and this
 * object's click acts on it. With nothing chosen, it flashes a prompt for one second and the panel
 * stays open. Otherwise it asks the item manager for the matching item and closes the panel on a
 * faster schedule than the puzzle panels.
 */
using UnityEngine;
public class st10_n3 : MonoBehaviour {

	public item_m item_m ;
	
	private Animator anim ;
	public GameObject oya ;
	public int sentaku ;
	public GameObject erabe ;
	public GameObject o_rope ;
	public GameObject o_kama ;
	public GameObject o_tebu ;
	public int kama ;
	public int tebu ;
	public int rope ;
	public GameObject ok_true ;
	GameObject sound_i ;

	// Use this for initialization
	void Start () {
		anim = oya.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void toji_meirei(){
		anim.SetBool("toji", true);
		Invoke("toji2",0.1f) ;
		Invoke("keshi",0.5f) ;
	}
	void keshi(){
		oya.SetActive(false);
	}
	void toji2(){
		anim.SetBool("toji",false) ;
	}
	void OnClick () {
		sound_i = GameObject.Instantiate(ok_true) as GameObject;
		// sentaku 1 comes from o_rope, 2 from o_tebukuro and 3 from o_kama. Any other value only
		// plays the sound.
		if(sentaku == 0){
			erabe.SetActive(true);
			Invoke("erabe_kesu",1);
		}
		else if(sentaku ==1){
			item_m.item3_st10();
			Invoke ("toji_meirei",0.1f );			
		}
		else if(sentaku ==2){
			item_m.item4_st10();
			Invoke ("toji_meirei",0.1f );			
		}
		else if(sentaku ==3){
			item_m.item5_st10();
			Invoke ("toji_meirei",0.1f );			
		}
	}
	void erabe_kesu(){
		erabe.SetActive(false);
	}
	/// <summary>
	/// Each of these three methods whitens the two buttons other than the one in its name.
	/// </summary>
	public void kamaigai(){
		o_rope.GetComponent<UISprite>().color = Color.white; 
		o_tebu.GetComponent<UISprite>().color = Color.white; 
	}
	public void ropeigai(){
		o_kama.GetComponent<UISprite>().color = Color.white; 
		o_tebu.GetComponent<UISprite>().color = Color.white; 
	}
	public void tebuigai(){
		o_rope.GetComponent<UISprite>().color = Color.white; 
		o_kama.GetComponent<UISprite>().color = Color.white; 
	}
}
