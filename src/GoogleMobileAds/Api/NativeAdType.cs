namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a type of native ad.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Represents a custom template native ad type.
        /// </summary>
        CustomTemplate
    }
}
