/*
 * Resolves one hit against a kabe_kensa clone. The first contact plays explosion and scream
 * sounds, destroys the bgm1 clone, then branches on item_m. With item2 at 2 the wall is opened and
 * blown up and seikou moves the camera. For the listed item values it instead counts and saves a
 * game over and runs the death camera sequence.
 */
using UnityEngine;

public class taihou_hip : MonoBehaviour {
	bool hit;
	public GameObject hit_o;
	GameObject hit_i;
	CameraMove CameraMove;
	item_m item_m;
	public RagdollGenerator RagdollGenerator;
	public GameObject bakuha_se;
	public GameObject himei;
	public GameObject hiyaku;
	GameObject sound_i;
	chara_koudou chara_koudou;
	GameObject bgm;
	st_maneger st_maneger;

	// Use this for initialization
	void Start () {
		CameraMove = GameObject.Find("Main Camera").GetComponent<CameraMove>();
		item_m = GameObject.Find("item_m").GetComponent<item_m>();
		bgm = GameObject.Find("bgm1(Clone)");
		st_maneger = GameObject.Find("st_maneger").GetComponent<st_maneger>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void hiyaku_se(){
		sound_i = Instantiate(himei) as GameObject;
	}
	void OnTriggerEnter(Collider other) {
		// IndexOf equal to 0 accepts any collider whose name starts with kabe_kensa(Clone).
		if(other.name.IndexOf("kabe_kensa(Clone)") == 0){
			// hit latches, so the sounds and the outcome happen for the first contact only.
			if(!hit){
				hit = true;
				sound_i = Instantiate(bakuha_se) as GameObject;
				sound_i = Instantiate(bakuha_se) as GameObject;
				sound_i = Instantiate(himei) as GameObject;
				Destroy(bgm);
				if(item_m.item2 == 2){
					GameObject kabe_o = GameObject.Find("kabe_kensa(Clone)");
					GameObject hiyaku_eff = GameObject.Find("hiyaku_eff(Clone)");
					hiyaku_eff.SetActive(false);
					Invoke("hiyaku_se",0.7f);
					kabe_kensa kabe_kensa = kabe_o.GetComponent<kabe_kensa>();
					bakuha bakuha = kabe_o.GetComponent<bakuha>();
					kabe_kensa.kabe_on();
					bakuha.bakuhatu1();
					Invoke("seikou",1.0f);
				}else if(item_m.item1 == 0 || item_m.item1 == 1 || item_m.item1 ==2 || item_m.item2 ==0||item_m.item2 ==1){
					hit_i = Instantiate(hit_o) as GameObject;
					hit_i.transform.position = transform.position;
					st_maneger.game_over +=1;
					PlayerPrefs.SetInt("game_over",st_maneger.game_over);
					game_over game_over = GameObject.Find("gameover").GetComponent<game_over>();
					game_over.govl();
					Invoke("shibou",0.5f);
				}
			}
		}
	}
	void seikou(){
		RagdollGenerator.nage = 2;
		CameraMove.hiyaku_u(new Vector3(transform.position.x,transform.position.y+0.5f,transform.position.z),1.0f);
	}
	void shibou(){
		CameraMove.shibou_rot = true;
		// Slows time to a tenth; Invoke delays use scaled time, so the 0.2 wait before died_ui
		// lasts about 2 real seconds.
		Time.timeScale = 0.1f;
		CameraMove.shibou();
		Invoke("died_ui",0.2f);

	}
	void died_ui(){
		CameraMove.shibou_ui_f();
	}
}
