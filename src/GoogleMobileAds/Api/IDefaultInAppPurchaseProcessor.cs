namespace GoogleMobileAds.Api
{
    /// <summary>
    /// In-app purchase processor interface.  Processes all sanctioned in-app
    /// purchases through events.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// The public key for your android application.  This is used to verify
        /// the source of in-app purchases.
        ///
        /// For security reasons, we recommend that you perform in-app purchase
        /// verification server-side.
        ///
        /// https://developer.android.com/google/play/licensing/licensing-verify.html#perform-in-app-verification
        /// </summary>
        string AndroidPublicKey { get; }

        /// <summary>
        /// Processes a completed and fulfilled in-app purchase.  This is either
        /// called when a purchase becomes fulfilled or on app launch time to
        /// handle purchases previously purchased but not acknowledged with
        /// <c>finishPurchase</c>.  IMPORTANT: This callback could be
        /// asynchronously invoked on any OS thread.
        /// </summary>
        /// <param name="result">Processed in-app purchase result.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Determines whether the given sku is permitted to be purchased.
        /// IMPORTANT: This callback could be asynchronously invoked on any
        /// OS thread.
        /// </summary>
        /// <returns>@c true, if the sku is permitted to be purchased, @c false otherwise.</returns>
        /// <param name="sku">The Stock Keeping Unit the in-app purchase is being attempted for.</param>
        bool IsValidPurchase(string sku);
    }
}
