/*
 * Watches the Animator each frame until the end_mot2 state is reached, then acts once. Objects
 * named end1 to end4 hand over to next. Other objects load the clear scene, or the zukan scene
 * with a banner ad when end_zukan is set. Holding the mouse button plays the animation five times
 * faster.
 */
using UnityEngine;

public class ending : MonoBehaviour {
	protected Animator animator;
	public GameObject next;
	public bool mot_f;
	st_maneger st_maneger;
	bool syurui;

	// Use this for initialization
	void Start () {
		st_maneger = GameObject.Find("st_maneger").GetComponent<st_maneger>();
		animator = GetComponent<Animator> ();
		if (transform.name == "end1" || transform.name == "end2" || transform.name == "end3" || transform.name == "end4") {
			syurui = true;
		}else{
			syurui = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		AnimatorStateInfo stateInfo = animator.GetCurrentAnimatorStateInfo(0);
		// The check matches the full Base Layer path hash. mot_f makes the branch run only once,
		// even while the state lasts.
		if (!mot_f && stateInfo.nameHash == Animator.StringToHash ("Base Layer.end_mot2")) {
			mot_f = true;
			if (syurui) {
				next.SetActive (true);
				gameObject.SetActive (false);
			}else{
				if (!st_maneger.end_zukan) {
					FadeManager.Instance.LoadLevel("clear",0.3f);
				}else{
					// The banner is requested and shown before loading zukan. end_zukan is cleared
					// so that later endings go to clear.
					GoogleMobileAdsDemoScript ad = GameObject.Find("st_maneger").GetComponent<GoogleMobileAdsDemoScript> ();
					ad.RequestBanner();
					ad.bannerView.Show();
					st_maneger.end_zukan = false;
					FadeManager.Instance.LoadLevel("zukan",0.3f);
				}
			}
		}
		// Speed is restored only on button release, so a press that starts the animation keeps it
		// fast until let go.
		if (Input.GetMouseButtonDown (0)) {
			animator.speed = 5.0f;
		}else if(Input.GetMouseButtonUp(0)){
			animator.speed = 1.0f;
		}
	}
}
