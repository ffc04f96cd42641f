namespace ChartboostSDK
{
    /// <summary>
    /// Errors raised when a click cannot be handled.
    /// </summary>
    public enum CBClickError
    {
        /// <summary>
        /// Values are explicit, so reordering members keeps their numbers.
        /// </summary>
        UriInvalid = 0,
        UriUnrecognized = 1,
        AgeGateFailure = 2,
        Internal = 3,
    }

    /// <summary>
    /// Kinds of level progress that can be reported.
    /// </summary>
    public enum CBLevelType
    {
        /// <summary>
        /// Values start at 1, so default(CBLevelType), which is 0, matches no member.
        /// </summary>
        HIGHEST_LEVEL_REACHED = 1,
        CURRENT_AREA = 2,
        CHARACTER_LEVEL = 3,
        OTHER_SEQUENTIAL = 4,
        OTHER_NONSEQUENTIAL = 5,
    }

    /// <summary>
    /// How ads treat the status bar.
    /// </summary>
    public enum CBStatusBarBehavior
    {
        Ignore = 0,
        RespectButtons = 1,
        Respect = 2,
    }
}
