namespace GoogleMobileAds.Api
{
    /// <summary>
    /// IDefaultInAppPurchaseProcessor defines the interface for processing default in-app
    /// purchases.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        ///  Gets the Android public key used for Trivial Drive verification.
        /// </summary>
        string AndroidPublicKey { get; }

        /// <summary>
        /// Processes the completed default in-app purchase for an ad.
        /// </summary>
        /// <param name="result">The in-app purchase result.</param>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Determines whether a purchase is valid.
        /// </summary>
        /// <returns><c>true</c>, if purchase is valid, <c>false</c> otherwise.</returns>
        /// <param name="sku">The SKU (id) of the product.</param>
        bool IsValidPurchase(string sku);
    }

    /// <summary>
    /// Represents the result of a default in-app purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the product identifier of the in-app purchase.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }

        /// <summary>
        /// Finishes processing of the in-app purchase.
        /// </summary>
        void FinishPurchase();
    }
}
