namespace GoogleMobileAds.Api
{
    /// <summary>
    /// ICustomInAppPurchaseProcessor defines the interface for processing custom in-app
    /// purchases.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes an in-app purchase initiated from an ad.
        /// </summary>
        /// <param name="purchase">The purchase to process.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
