namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a resolution for a custom in-app purchase request.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Failure is 0, so an unset resolution reads as Failure.
        /// </summary>
        Failure     = 0,
        Success     = 1,
        Cancelled   = 2,
        InvalidProduct = 3
    }
}
