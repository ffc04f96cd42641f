namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Native ad Type.
    /// </summary> 
    public enum NativeAdType
    {
        /// <summary>
        /// Custom native ad template.
        /// </summary>
        CustomTemplate,
    }
}
