// Plain stand-in for the Google Mobile Ads SDK's AdSize: only SmartBanner.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();

		private AdSize() { }
	}
}
