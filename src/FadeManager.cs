using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

/// <summary>
/// Waits out the fade of interval seconds, then loads the scene. No scene holds it: Instance creates
/// it on first use.
/// </summary>
public class FadeManager : SingletonMonoBehaviour<FadeManager> {

	public void LoadLevel (string scene, float interval) {
		StartCoroutine (TransScene (scene, interval));
	}

	IEnumerator TransScene (string scene, float interval) {
		yield return new WaitForSeconds (interval);
		SceneManager.LoadSceneAsync (scene);
	}
}
