// Plain stand-in for the Google Mobile Ads SDK's BannerView: no network; LoadAd raises OnAdLoaded at once;
// Show and Destroy keep a state the host can read (BannerView.Last is the banner created last).
using System;

namespace GoogleMobileAds.Api
{
	public class BannerView
	{
		public static BannerView Last { get; private set; }

		public bool IsLoaded { get; private set; }
		public bool IsShown { get; private set; }
		public bool IsDestroyed { get; private set; }

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;

		// AdPosition is declared in src/GoogleMobileAds/Api (the game assembly), which this assembly cannot see.
		public BannerView(string adUnitId, AdSize adSize, Enum position)
		{
			Last = this;
		}

		public void LoadAd(AdRequest request)
		{
			if (IsDestroyed) return;
			IsLoaded = true;
			OnAdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public void Show()
		{
			if (IsDestroyed) return;
			IsShown = true;
		}

		public void Destroy()
		{
			IsShown = false;
			IsDestroyed = true;
		}

		// Host-facing: forget the banner created last.
		public static void Reset()
		{
			Last = null;
		}
	}
}
