using UnityEngine;
using TapjoyUnity;

/// <summary>
/// Tapjoy turn of the hint button: requests the direct-play placement, shows it once its content is
/// ready and, once it is shown, hands the hint on as st_maneger does for a shown AppLovin interstitial.
/// </summary>
public class PlacementExample : MonoBehaviour {

	TJPlacement directPlay;

	public void oshow_direct () {
		TJPlacement.OnContentShow += content_show;
		TJPlacement.OnContentReady += content_ready;
		directPlay = TJPlacement.CreatePlacement ("video_unit");
		directPlay.RequestContent ();
	}

	void content_ready (TJPlacement placement) {
		TJPlacement.OnContentReady -= content_ready;
		directPlay.ShowContent ();
	}

	void content_show (TJPlacement placement) {
		TJPlacement.OnContentShow -= content_show;
		st_maneger st_maneger = GameObject.Find ("st_maneger").GetComponent<st_maneger> ();
		if (st_maneger.hint_f == 0) {
			GameObject.Find ("hint_m").GetComponent<hint_m> ().h_on ();
			st_maneger.Invoke ("hint_ff", 1f);
		} else if (st_maneger.hint_f == 1) {
			GameObject.Find ("game_m").GetComponent<game_over_re> ().h_on ();
			st_maneger.Invoke ("hint_ff", 1f);
		}
	}
}
