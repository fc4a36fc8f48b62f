namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents an object that processes in-app purchases.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes an in-app purchase that completed successfully.
        /// </summary>
        /// <param name="result">The in-app purchase result that represents the
        /// completed purchase.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Determines if the in-app purchase is valid.
        /// </summary>
        /// <param name="sku">The SKU (product ID) for the in-app purchase
        /// item.</param>
        /// <returns><c>true</c> if this instance is valid purchase the
        /// specified sku; otherwise, <c>false</c>.</returns>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets the Android public key.
        /// </summary>
        /// <value>The Android public key.</value>
        string AndroidPublicKey { get; }
    }
}
