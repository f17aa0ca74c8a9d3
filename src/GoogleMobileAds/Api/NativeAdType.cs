namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Defines the supported native ad types. A native ad type is the second part of an ad unit ID
    /// string (e.g. "ca-app-pub-xxxxxxxxxxxxx~nnnnnnnnnn/tttttttttt"), indicating to the Google
    /// Mobile Ads SDK how to load and display a native ad.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// The identifier for Native ad type for custom native templates. This native ad type will
        /// be ignored by the Google Mobile Ads SDK.
        /// </summary>
        CustomTemplate
    }
}
