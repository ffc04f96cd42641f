namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Exposes the product id. FinishPurchase ends the purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        string ProductId
        {
            get;
        }

        /// <summary>
        /// Finishes the purchase.
        /// </summary>
        void FinishPurchase();

    }
}
