// Plain stand-in for the AppLovin Unity SDK: no network; it remembers the listener object's name, and
// ShowInterstitial reports "DISPLAYEDINTER" then "HIDDENINTER" to it by SendMessage("onAppLovinEventReceived", ...).
using UnityEngine;

public static class AppLovin
{
	private static string listenerName;

	public static void InitializeSdk() { }

	public static void PreloadInterstitial() { }

	public static void LoadRewardedInterstitial() { }

	public static void SetUnityAdListener(string gameObjectName)
	{
		listenerName = gameObjectName;
	}

	public static void ShowInterstitial()
	{
		if (listenerName == null) return;
		GameObject go = GameObject.Find(listenerName);
		if (go != null)
		{
			go.SendMessage("onAppLovinEventReceived", "DISPLAYEDINTER");
			go.SendMessage("onAppLovinEventReceived", "HIDDENINTER");
		}
	}

	// Host-facing: forget the listener.
	public static void Reset()
	{
		listenerName = null;
	}
}
