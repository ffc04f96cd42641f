namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Handles class for processing default in-app purchases.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Read-only; each implementer supplies the Android public key.
        /// </summary>
        string AndroidPublicKey
        {
            get;

        }

        /// <summary>
        /// Processes a completed in-app purchase.
        /// </summary>
        /// <param name="result">An in-app purchase result.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Verifies the legitimacy of the in-app purchase.
        /// </summary>
        /// <returns><c>true</c>, if in-app purchase was valid, <c>false</c> otherwise.</returns>
        /// <param name="sku">See: https://developer.android.com/google/play/billing/billing_reference.html#billing-skudetails </param>
        bool IsValidPurchase(string sku);
    }
}
