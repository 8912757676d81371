namespace FlexClass
{
    /// <summary>
    /// Result codes returned by the licence check.
    /// </summary>
    public enum FlexErrorCodes : int
    {
        /// <summary>
        /// Zero marks success, so an unset default value reads as no error.
        /// </summary>
        FLEX_NO_ERROR = 0,
        FLEX_UNSUPPORTED_FEATURE = 1,
        FLEX_MAX_USERS = 2,
        FLEX_NETWORK_ERROR = 3,
        FLEX_EXPIRED = 4,
        FLEX_UNKNOWN = 5,
    }
}
