/*
 * Reports the device's operating-system language through a static Unity call.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;

public class ComManager : MonoBehaviour {
	/// <summary>
	/// Static, so callers need no ComManager instance.
	/// </summary>
	public static SystemLanguage GetSystemLanguage(){
		return Application.systemLanguage;
	}
}
