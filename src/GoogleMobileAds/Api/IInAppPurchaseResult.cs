namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the result of an in-app purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the product ID for the in-app purchase item.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Finishes the purchase workflow.
        /// </summary>
        void FinishPurchase();
    }
}
