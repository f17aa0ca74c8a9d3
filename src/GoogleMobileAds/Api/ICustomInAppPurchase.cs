namespace GoogleMobileAds.Api
{
    using System;

    /// <summary>
    /// Interface for custom in-app purchases.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the ID of the in-app purchase product. For Google Play,
        /// see
        /// https://developer.android.com/google/play/billing/billing_reference.html#getSkuDetails-java.lang.String-java.util.List-com.android.vending.billing.SkuDetailsResponseListener-.
        /// </summary>
        /// <value>
        /// The ID of the product.
        /// </value>
        string ProductId { get; }

        /// <summary>
        /// Records the resolution of the in-app purchase. You can use the provide
        /// resolution data to refund the purchase.
        /// </summary>
        /// <param name="resolution">The status of the purchase.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
