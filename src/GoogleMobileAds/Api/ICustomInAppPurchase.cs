namespace GoogleMobileAds.Api
{
    /// <summary>
    /// ProductId is read-only. The outcome is recorded once as a PurchaseResolutionType.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        string ProductId{ get; }

        /// <summary>
        /// The resolution of the in-app purchase.
        /// </summary>
        void RecordResolution(PurchaseResolutionType resolution);

    }
}
