namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the notification of a custom in-app purchase.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product ID for the in-app purchase item.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Records the resolution for the in-app purchase request.
        /// </summary>
        /// <param name="resolution">The resolution for the in-app purchase
        /// request.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
