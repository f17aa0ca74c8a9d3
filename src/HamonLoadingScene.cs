/*
 * Starts an asynchronous load of the scene named in PlayerPrefs under "LoadingSceneName", or "st"
 * if that key is unset. The value "none" only logs an error.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class HamonLoadingScene : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        string sceneName = PlayerPrefs.GetString("LoadingSceneName", "st");
        if (sceneName != "none")
        {
            // 非同期でSceneの読み込みを行う
            SceneManager.LoadSceneAsync(sceneName);
        }
        else
        {
            Debug.LogError("Not set scene name.");
        }
    }
}
