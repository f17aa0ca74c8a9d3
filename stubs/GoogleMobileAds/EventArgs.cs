// Plain stand-in for the Google Mobile Ads SDK's event argument types.
using System;

namespace GoogleMobileAds.Api
{
	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class Reward : EventArgs
	{
		public string Type { get; set; }
		public double Amount { get; set; }
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}
}
