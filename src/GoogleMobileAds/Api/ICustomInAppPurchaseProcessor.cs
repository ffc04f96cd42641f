namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Handles the processing of custom, in-app purchases.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// The outcome is reported back through the purchase's RecordResolution.
        /// </summary>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
