// Plain stand-in for the Google Mobile Ads SDK's RewardBasedVideoAd singleton: no network; LoadAd raises
// OnAdLoaded at once; Show raises OnAdOpening, OnAdStarted, then OnAdClosed. It never grants a reward by itself.
using System;

namespace GoogleMobileAds.Api
{
	public class RewardBasedVideoAd
	{
		private static RewardBasedVideoAd instance;

		public static RewardBasedVideoAd Instance
		{
			get { return instance ?? (instance = new RewardBasedVideoAd()); }
		}

		private bool loaded;

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdStarted;
		public event EventHandler<Reward> OnAdRewarded;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;

		private RewardBasedVideoAd() { }

		public void LoadAd(AdRequest request, string adUnitId)
		{
			loaded = true;
			OnAdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			OnAdOpening?.Invoke(this, EventArgs.Empty);
			OnAdStarted?.Invoke(this, EventArgs.Empty);
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}

		// Host-facing: drop the singleton (and every handler on it); the next Instance is a fresh one.
		public static void Reset()
		{
			instance = null;
		}
	}
}
