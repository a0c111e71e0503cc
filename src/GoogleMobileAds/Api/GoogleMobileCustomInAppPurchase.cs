namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the resolution to a custom in-app purchase.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Indicates that an error ocurred during processing.
        /// </summary>
        Failure,

        /// <summary>
        /// Indicates that the in-app purchase has completed successfully.
        /// </summary>
        Success,

        /// <summary>
        /// Indicates that the in-app purchase has been cancelled.
        /// </summary>
        Cancelled,

        /// <summary>
        /// Indicates that the in-app purchase involved an invalid product.
        /// </summary>
        InvalidProduct

    }

    /// <summary>
    /// ICustomInAppPurchase defines the API for getting information about a custom
    /// in-app purchase.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product identifier of the in-app purchase.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }

        /// <summary>
        /// Records the publisher's in app action and request required follow up action from
        /// Google.
        /// </summary>
        /// <param name="resolution">Resolution.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
