// Plain stand-in for the Google Mobile Ads SDK's InterstitialAd: no network; LoadAd raises OnAdLoaded at once;
// Show raises OnAdOpening and the ad is dismissed at once (OnAdClosed). ShowCount counts shown ads for the host.
using System;

namespace GoogleMobileAds.Api
{
	public class InterstitialAd
	{
		public static int ShowCount { get; private set; }

		private bool loaded;

		public bool IsDestroyed { get; private set; }

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;

		public InterstitialAd(string adUnitId)
		{
		}

		public void LoadAd(AdRequest request)
		{
			if (IsDestroyed) return;
			loaded = true;
			OnAdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			if (!loaded || IsDestroyed) return;
			loaded = false;
			ShowCount++;
			OnAdOpening?.Invoke(this, EventArgs.Empty);
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}

		public void Destroy()
		{
			loaded = false;
			IsDestroyed = true;
		}

		// Host-facing: zero the count of shown interstitials.
		public static void Reset()
		{
			ShowCount = 0;
		}
	}
}
