namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Processor used to handle custom in-app purchases.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes the in-app purchase.
        /// </summary>
        /// <param name="purchase">The in-app purchase being processed.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
