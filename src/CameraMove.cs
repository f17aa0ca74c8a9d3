/*
 * Moves the main camera and runs the stage flow around it. Each frame it reads the mouse: a held
 * press on certain named colliders starts a horizontal swipe, and a quick click on an object whose
 * root is tagged "obj" goes to chara_koudou.kidou. Other components call chara_oikake to make the
 * camera follow a point, and hiyaku_u to lock input, swap the music, follow a spawned object and,
 * three seconds later, show the clear UI and save progress. The item_m flags cam_rock, cam_p_rock
 * and button_rock gate input. Progress lives in st_maneger and is mirrored to PlayerPrefs under
 * "st_lv" and "sintyoku", and st_maneger.raretu_set picks one of three stage orders.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UniRx;
using System ;

public class CameraMove : MonoBehaviour {
	private Vector3 camera_pos2 = new Vector3(0,0,0);
	Ray ray;
	RaycastHit hit;
	public Camera MainCamera;
	public GameObject carsol;
	public int tap_on;
	GameObject chara;
	chara_koudou chara_koudou;
	/// <summary>
	/// True only for 0.2 s after a press, so a release counts as a click only when it comes
	/// quickly.
	/// </summary>
	bool isClick;

	Vector3 cam_target_pos;
	float camera_pos_x,camera_dis_x,camera_dis_y,camera_dis_z,cam_target_x,cam_target_y,y_sabun;

	public item_m item_m;

	public GameObject hiyaku;
	public GameObject hiyaku_i;
	GameObject hiyaku_c;

	public GameObject ui_clear;
	public GameObject ui_dead;

	bool hiyaku_f;

	st_maneger st_maneger;
	Animator anim;

	public bool shibou_rot;
	float hiyaku_time;


	public GameObject hiyaku_se;
	public GameObject hiyaku_s_se;
	public GameObject bgm;
	public GameObject f_bgm;
	public GameObject seikou_v1;
	GameObject sound_i;
	GameObject voice_i;
	GameObject bgm_i;

	bool tuto_on;

	public config config;


	/// <summary>
	/// The scene must contain objects named "ba00" and "st_maneger". sintyoku_set comes last
	/// because it reads st_maneger.st_lv.
	/// </summary>
	void Start () {
		bgm_i = (GameObject)Instantiate(bgm);

		chara = GameObject.Find("ba00");
		chara_koudou = chara.GetComponent<chara_koudou>();
		st_maneger = GameObject.Find ("st_maneger").GetComponent<st_maneger> ();

		anim = GetComponent<Animator> ();
		print ("st_maneger.st_lv+"+st_maneger.st_lv);
		sintyoku_set ();
	}


	void Update () {
		if(Input.GetKeyDown(KeyCode.Mouse0)) {
			if (!item_m.cam_rock) {
				ClickOn ();
			}
		} 
		if(Input.GetKey(KeyCode.Mouse0) && tap_on == 0){
			if (!item_m.cam_rock) {
				ray = MainCamera.ScreenPointToRay (Input.mousePosition);
				if (Physics.Raycast (ray, out hit, 500.0f)) {
					if (hit.collider.gameObject.name == "yuka" || hit.collider.gameObject.name == "kabe" || hit.collider.gameObject.name == "yarioya") {
						if (!item_m.cam_p_rock) {
							// This runs on every frame the button is held over these colliders,
							// and each call subscribes another stream that ends at the next
							// mouse-up.
							MapSwipe ();
						}
					}
				}
			}
		}			
		if(Input.GetKeyUp(KeyCode.Mouse0)){
			if(isClick) {
				if (!item_m.cam_rock) {
					ray = MainCamera.ScreenPointToRay (Input.mousePosition);
					// A click is passed on only if it was released inside the click window, tap_on
					// is 0 and the hit object's root is tagged "obj".
					if (Physics.Raycast (ray, out hit, 500.0f) && tap_on == 0 && hit.collider.gameObject.transform.root.tag == "obj") {
						chara_koudou.kidou (hit.collider.gameObject, hit.collider.gameObject.transform.position);
					}
				}
			}
		}
		// hiyaku_c's x and y are approached while z is kept. With hiyaku_time 1 at 60 fps, each
		// frame closes about a sixtieth of the remaining gap.
		if (hiyaku_f) {
			MainCamera.transform.position = Vector3.Lerp (MainCamera.transform.position, new Vector3 (hiyaku_c.transform.position.x, hiyaku_c.transform.position.y, transform.position.z), Time.deltaTime*hiyaku_time);
		}

		if(shibou_rot){
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler( new Vector3(9.21994f,180.0f, 15.0f)), Time.deltaTime * 5.0f);
		}
	}

	void ClickOn(){
		isClick = true;
		// Invoke looks the method up by its name string, so renaming ClickOff breaks this call
		// silently.
		Invoke ("ClickOff", 0.2f);
	}
	void ClickOff(){
		isClick = false;
	}


	public void MapSwipe(){
		// On tutorial stage 1, item_m.tu2_f runs 3 s after the first swipe, and tuto_on keeps it
		// to once.
		if (st_maneger.tuto == 1 && !tuto_on) {
			tuto_on = true;
			Invoke ("nex_tu", 3f);
		}

		var mousePositionStream  = Observable.EveryUpdate().Select(pos => Input.mousePosition);
		var mouseUpStream = Observable.EveryUpdate().Where(_ => Input.GetMouseButtonUp(0));

		// Zip pairs each position with the one four frames later. For example, 100 pixels of
		// travel over those frames sets the camera Rigidbody's x velocity to 7. Vertical motion is
		// dropped.
		mousePositionStream 
			.Zip(mousePositionStream.Skip(4), (pos1, pos2) => new { x = pos2.x - pos1.x, y = pos2.y - pos1.y })
			.TakeUntil(mouseUpStream)
			.Subscribe(deltaPosition => {
				MainCamera.gameObject.GetComponent<Rigidbody>().velocity = new Vector3(deltaPosition.x * 0.07f, 0, 0);
			});


	}

	void nex_tu(){
		item_m.tu2_f ();
	}

	void FixedUpdate(){
	}


	/// <summary>
	/// The camera's x is set to the target's x, and y to the larger of 1.45 and target.y + 1.45,
	/// keeping z. For example, target y -1 gives 1.45 and target y 2 gives 3.45. time is the Lerp
	/// fraction, so 0.5 covers half the gap per call.
	/// </summary>
	public void chara_oikake(Vector3 target, float time){
		camera_pos_x = MainCamera.transform.position.x;
		cam_target_x = target.x;
		camera_dis_y = Mathf.Max(1.45f, (target.y + 1.45f));
		y_sabun = MainCamera.transform.position.y - target.y;



		camera_pos2 = MainCamera.transform.position;	
		camera_pos2.x = cam_target_x;
		camera_pos2.y = camera_dis_y;

		MainCamera.transform.position = Vector3.Lerp(MainCamera.transform.position, camera_pos2, time);
	}

	public void hiyaku_u(Vector3 target, float hiyaku_t){
		item_m.button_rock = true;
		item_m.cam_rock = true;
		StartCoroutine(hiyaku_s_f(0.2f));
		hiyaku_i = (GameObject)Instantiate (hiyaku);

		hiyaku_i.transform.position = target;
		// The spawned prefab needs a child named "hiyaku_c". Otherwise FindChild returns null and
		// .gameObject throws.
		hiyaku_c = hiyaku_i.transform.FindChild ("hiyaku_c").gameObject;
		rock_f ();
		hiyaku_time = hiyaku_t;
		hiyaku_f = true;
		Invoke ("clear_ui_f",3.0f);
	}

	IEnumerator hiyaku_s_f(float time){
		yield return new WaitForSeconds(time);

		Destroy (bgm_i);
		sound_i = (GameObject)Instantiate(hiyaku_s_se);
	}

	IEnumerator voice_s(float time){
		yield return new WaitForSeconds(time);

		voice_i = (GameObject)Instantiate(seikou_v1);
	}


	/// <summary>
	/// After 2 s, runs hiyaku_u at a fixed position with follow speed 1.
	/// </summary>
	public void hiyaku_rocket(){
		Invoke ("hiya_g",2.0f);
	}
	void hiya_g(){
		hiyaku_u (new Vector3(4.58f, 0.3f, -5.0f), 1.0f);
	}

	void rock_f(){
		item_m.cam_rock = true;
		item_m.button_rock = true;
	}

	public void clear_ui_f(){
		sound_i = (GameObject)Instantiate(hiyaku_se);
		StartCoroutine(voice_s(0.7f));
		ui_clear.SetActive (true);
		// Every call moves progress one step further, so calling this twice skips a stage.
		save_stage ();
	}

	public void shibou_ui_f(){
		ui_dead.SetActive (true);
		sound_i = (GameObject)Instantiate(f_bgm);
	}

	/// <summary>
	/// Pulses the Animator bool "shibou" true for 0.05 s.
	/// </summary>
	public void shibou(){
		anim.SetBool ("shibou", true);
		Invoke ("shibou_f",0.05f);
	}
	void shibou_f(){
		anim.SetBool ("shibou", false);
	}


	/// <summary>
	/// Turns st_lv into its 0-based position in the current order. For example, order 1 with st_lv
	/// 5 gives 3. A level or order that isn't listed leaves sintyoku unchanged.
	/// </summary>
	public void sintyoku_set(){
		if (st_maneger.raretu_set == 0) {
			if (st_maneger.st_lv == 1) {
				s_set (0);
			} else if (st_maneger.st_lv == 2) {
				s_set (1);
			} else if (st_maneger.st_lv == 3) {
				s_set (2);
			} else if (st_maneger.st_lv == 4) {
				s_set (3);
			} else if (st_maneger.st_lv == 5) {
				s_set (4);
			} else if (st_maneger.st_lv == 6) {
				s_set (5);
			} else if (st_maneger.st_lv == 7) {
				s_set (6);
			} else if (st_maneger.st_lv == 8) {
				s_set (7);
			} else if (st_maneger.st_lv == 9) {
				s_set (8);
			} else if (st_maneger.st_lv == 10) {
				s_set (9);
			}
		}else if (st_maneger.raretu_set == 1) {
			if (st_maneger.st_lv == 1) {
				s_set (0);
			} else if (st_maneger.st_lv == 2) {
				s_set (1);
			} else if (st_maneger.st_lv == 3) {
				s_set (2);
			} else if (st_maneger.st_lv == 5) {
				s_set (3);
			} else if (st_maneger.st_lv == 7) {
				s_set (4);
			} else if (st_maneger.st_lv == 9) {
				s_set (5);
			} else if (st_maneger.st_lv == 4) {
				s_set (6);
			} else if (st_maneger.st_lv == 8) {
				s_set (7);
			} else if (st_maneger.st_lv == 6) {
				s_set (8);
			} else if (st_maneger.st_lv == 10) {
				s_set (9);
			}
		}else if (st_maneger.raretu_set == 2) {
			if (st_maneger.st_lv == 1) {
				s_set (0);
			} else if (st_maneger.st_lv == 2) {
				s_set (1);
			} else if (st_maneger.st_lv == 3) {
				s_set (2);
			} else if (st_maneger.st_lv == 7) {
				s_set (3);
			} else if (st_maneger.st_lv == 6) {
				s_set (4);
			} else if (st_maneger.st_lv == 5) {
				s_set (5);
			} else if (st_maneger.st_lv == 4) {
				s_set (6);
			} else if (st_maneger.st_lv == 9) {
				s_set (7);
			} else if (st_maneger.st_lv == 8) {
				s_set (8);
			} else if (st_maneger.st_lv == 10) {
				s_set (9);
			}
		}
	}
	void s_set(int sin){
		st_maneger.sintyoku = sin;	
		PlayerPrefs.SetInt("sintyoku", sin);
	}
	/// <summary>
	/// Order 0 adds one, capped so that 10 stays 10. Order 1 runs 1,2,3,5,7,9,4,8,6,10 and order 2
	/// runs 1,2,3,7,6,5,4,9,8,10. In orders 1 and 2, level 10 has no successor and stays put.
	/// </summary>
	void save_stage(){
		if (st_maneger.raretu_set == 0) {
			if (st_maneger.st_lv >= 10) {
				st_maneger.st_lv = 9;
			}
			st_maneger.st_lv++;
			PlayerPrefs.SetInt("st_lv", st_maneger.st_lv);
		} else if (st_maneger.raretu_set == 1) {
			if (st_maneger.st_lv == 1 || st_maneger.st_lv == 2) {
				st_maneger.st_lv++;
			} else if (st_maneger.st_lv == 3) {
				st_maneger.st_lv = 5;
			} else if (st_maneger.st_lv == 5) {
				st_maneger.st_lv = 7;
			} else if (st_maneger.st_lv == 7) {
				st_maneger.st_lv = 9;
			} else if (st_maneger.st_lv == 9) {
				st_maneger.st_lv = 4;
			} else if (st_maneger.st_lv == 4) {
				st_maneger.st_lv = 8;
			} else if (st_maneger.st_lv == 8) {
				st_maneger.st_lv = 6;
			} else if (st_maneger.st_lv == 6) {
				st_maneger.st_lv = 10;
			}
		}else if (st_maneger.raretu_set == 2) {
			if (st_maneger.st_lv == 1 || st_maneger.st_lv == 2) {
				st_maneger.st_lv++;
			} else if (st_maneger.st_lv == 3) {
				st_maneger.st_lv = 7;
			} else if (st_maneger.st_lv == 7) {
				st_maneger.st_lv = 6;
			} else if (st_maneger.st_lv == 6) {
				st_maneger.st_lv = 5;
			} else if (st_maneger.st_lv == 5) {
				st_maneger.st_lv = 4;
			} else if (st_maneger.st_lv == 4) {
				st_maneger.st_lv = 9;
			} else if (st_maneger.st_lv == 9) {
				st_maneger.st_lv = 8;
			} else if (st_maneger.st_lv == 8) {
				st_maneger.st_lv = 10;
			}
		}
		// Incremented in every case, including at level 10.
		st_maneger.sintyoku++;

		PlayerPrefs.SetInt("sintyoku", st_maneger.sintyoku);
		PlayerPrefs.SetInt("st_lv", st_maneger.st_lv);
	}
}
