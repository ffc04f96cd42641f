namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Purchase resolution type.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// The purchase failed.
        /// </summary>
        Failure = 0,

        /// <summary>
        /// The purchase succeeded
        /// </summary>
        Success = 1,

        /// <summary>
        /// The purchase was cancelled by the user.
        /// </summary>
        Cancelled = 2,

        /// <summary>
        /// The product that was attempted to be purchased was invalid.
        /// </summary>
        InvalidProduct = 3
    }
}
