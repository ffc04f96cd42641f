namespace GoogleMobileAds.Api
{
    /// <summary>
    /// No explicit values, so Unknown is 0 and the default.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Gender is uknown.
        /// </summary>
        Unknown,

        /// <summary>
        /// Gender is male.
        /// </summary>
        Male,

        /// <summary>
        /// Gender is female.
        /// </summary>
        Female
    }
}
