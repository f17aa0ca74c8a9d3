namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Processed in-app purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the product Id of the verified in-app purchase.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }

        /// <summary>
        /// Finishes the purchase and gives the OS permission to finalize the
        /// purchase should it be pending.
        /// </summary>
        void FinishPurchase();
    }
}
