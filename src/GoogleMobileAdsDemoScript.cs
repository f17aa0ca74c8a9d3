using System;
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;



	public class GoogleMobileAdsDemoScript : MonoBehaviour
	{

		public BannerView bannerView;
		InterstitialAd interstitial;
		RewardBasedVideoAd rewardBasedVideo;
		float deltaTime = 0.0f;

		static string outputMessage = string.Empty;
		
		public static string OutputMessage
		{
			set { outputMessage = value; }
		}


		public void Awake() {
		RequestBanner();
		}


		void Start()
		{
			// Get singleton reward based video ad reference.
			this.rewardBasedVideo = RewardBasedVideoAd.Instance;
			
			// Called when an ad request has successfully loaded.
			this.rewardBasedVideo.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
			// Called when an ad request failed to load.
			this.rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
			// Called when an ad is shown.
			this.rewardBasedVideo.OnAdOpening += this.HandleRewardBasedVideoOpened;
			// Called when the ad starts to play.
			this.rewardBasedVideo.OnAdStarted += this.HandleRewardBasedVideoStarted;
			// Called when the user should be rewarded for watching a video.
			this.rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
			// Called when the ad is closed.
			this.rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;
			// Called when the ad click caused the user to leave the application.
			this.rewardBasedVideo.OnAdLeavingApplication += this.HandleRewardBasedVideoLeftApplication;

			bannerView.Show();
			RequestInterstitial();
		}

		void Update()
		{
			deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
		}
		public void deg(){
			interstitial.OnAdClosed += (object sender, System.EventArgs args) =>{
				interstitial.Destroy();
				RequestInterstitial();
			};
		}



		public void RequestBanner()
		{
			#if UNITY_EDITOR
			string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
			#elif UNITY_ANDROID
			string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
			#elif UNITY_IPHONE
        string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
			#else
        string adUnitId = "unexpected_platform";
			#endif

			bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);

			// Register for ad events.
			bannerView.OnAdLoaded += this.HandleAdLoaded;
			bannerView.OnAdFailedToLoad += this.HandleAdFailedToLoad;
			bannerView.OnAdOpening += this.HandleAdOpened;
			bannerView.OnAdClosed += this.HandleAdClosed; 
			bannerView.OnAdLeavingApplication += this.HandleAdLeftApplication;
			// Load a banner ad.
			bannerView.LoadAd(createAdRequest());
		}

		public void RequestInterstitial()
		{
			#if UNITY_EDITOR
			string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
			#elif UNITY_ANDROID
			string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
			#elif UNITY_IPHONE
        string adUnitId = "YOUR_IOS_INTERSTITIAL_AD_UNIT_ID";
			#else
        string adUnitId = "unexpected_platform";
			#endif
			
			// Initialize an InterstitialAd.
				interstitial = new InterstitialAd(adUnitId);
				deg();

				AdRequest request = new AdRequest.Builder()
				.AddTestDevice("SIMULATOR")
				.AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
				.Build();
			// Load the interstitial with the request.
				interstitial.LoadAd(request);
		}
		
		// Returns an ad request with custom ad targeting.
		private AdRequest createAdRequest()
		{
			return new AdRequest.Builder()
				.AddTestDevice(AdRequest.TestDeviceSimulator)
						.AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
					.AddKeyword("game")
						.SetGender(Gender.Male)
					.SetBirthday(new DateTime(1985, 1, 1))
					.TagForChildDirectedTreatment(false)
					.AddExtra("color_bg", "9B30FF")
					.Build();
		}

		private void RequestRewardBasedVideo() 
		{
			#if UNITY_EDITOR
			string adUnitId = "YOUR_REWARD_BASED_VIDEO_AD_UNIT_ID";
			#elif UNITY_ANDROID
			string adUnitId = "INSERT_ANDROID_REWARD_BASED_VIDEO_AD_UNIT_ID_HERE";
			#elif UNITY_IPHONE
        string adUnitId = "INSERT_IOS_REWARD_BASED_VIDEO_AD_UNIT_ID_HERE";
			#else
        string adUnitId = "unexpected_platform";
			#endif
			
			// Load the rewarded video ad with the request.
			this.rewardBasedVideo.LoadAd(createAdRequest(), adUnitId);
		}
		
		public void ShowInterstitial()
		{
			if (interstitial.IsLoaded()) {
				interstitial.Show ();
			} else {
				print("Interstitial is not ready yet.");
			}
		}
		
		private void ShowRewardBasedVideo()
		{
			if (this.rewardBasedVideo.IsLoaded()) {
				this.rewardBasedVideo.Show();
			} else {
				print("Reward based video ad is not ready yet.");
			}
		}
		
		#region Banner callback handlers
		
		public  void HandleAdLoaded(object sender, EventArgs args)
		{
			print("HandleAdLoaded event received.");
		}
		
		public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
		{
			print("HandleFailedToReceiveAd event received with message: " + args.Message);
		}

		public void HandleAdOpened(object sender, EventArgs args)
		{
			print("HandleAdOpened event received");
		}

		void HandleAdClosing(object sender, EventArgs args)
		{
			print("HandleAdClosing event received");
		}

		public void HandleAdClosed(object sender, EventArgs args)
		{
			print("HandleAdClosed event received");
		}

		public void HandleAdLeftApplication(object sender, EventArgs args)
		{
			print("HandleAdLeftApplication event received");
		}
		
		#endregion
		
		#region Interstitial callback handlers
		
		public  void HandleInterstitialLoaded(object sender, EventArgs args)
		{
			print("HandleInterstitialLoaded event received.");
		}
		
		public  void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
		{
			print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
		}

		public  void HandleInterstitialOpened(object sender, EventArgs args)
		{
			print("HandleInterstitialOpened event received");
		}
		
		void HandleInterstitialClosing(object sender, EventArgs args)
		{
			print("HandleInterstitialClosing event received");
		}

		public  void HandleInterstitialClosed(object sender, EventArgs args)
		{
			print("HandleInterstitialClosed event received");
		}

		public  void HandleInterstitialLeftApplication(object sender, EventArgs args)
		{
			print("HandleInterstitialLeftApplication event received");
		}
		
		#endregion
		
		#region RewardBasedVideo callback handlers
		
		public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
		{
			print("HandleRewardBasedVideoLoaded event received.");
		}
		
		public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
		{
			print("HandleRewardBasedVideoFailedToLoad event received with message: " + args.Message);
		}
		
		public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
		{
			print("HandleRewardBasedVideoOpened event received");
		}
		
		public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
		{
			print("HandleRewardBasedVideoStarted event received");
		}
		
		public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
		{
			print("HandleRewardBasedVideoClosed event received");
		}
		
		public void HandleRewardBasedVideoRewarded(object sender, Reward args)
		{
			string type = args.Type;
			double amount = args.Amount;
			print("HandleRewardBasedVideoRewarded event received for "
				+ amount.ToString() + " " + type);
		}
		
		public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
		{
			print("HandleRewardBasedVideoLeftApplication event received");
		}
		#endregion
	}
