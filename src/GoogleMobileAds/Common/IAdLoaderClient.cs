namespace GoogleMobileAds.Common
{
    using System;
    using GoogleMobileAds.Api;

    /// <summary>
    /// Interface for the native ad loader client. Defines all the methods necessary to to load
    /// native ads.
    /// </summary>
    internal interface IAdLoaderClient
    {
        /// <summary>
        /// Called when the native ad failed to load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Called when the native custom template ad loaded. This event will be raised for only
        /// ad loaders of native type <see cref="Api.NativeAdType.CustomTemplate"/>
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Calls <c>loadAd</c> on the ad loader.
        /// </summary>
        ///
        /// <param name="request">
        /// Ad request.
        /// </param>
        void LoadAd(AdRequest request);
    }
}
