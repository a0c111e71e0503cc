using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Interface to be shared between different platforms.
    interface IBannerClient
    {
        // Raised when an ad is loaded into the banner view.
        event EventHandler <EventArgs> OnAdLoaded;

        // Raised when an ad fails to load into the banner view.
        event EventHandler <AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised when an ad is clicked.
        event EventHandler <EventArgs> OnAdOpening;

        // Raised when the user returned from the app triggered by an ad.
        event EventHandler <EventArgs> OnAdClosed;

        // Raised when the ad click caused the user to leave the application.
        event EventHandler <EventArgs> OnAdLeavingApplication;

        // Creates a banner view.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
    
        // Loads a new ad.
        void LoadAd(AdRequest request);

        // Shows the banner view on the screen.
        void ShowBannerView();

        // Hides the banner view off the screen.
        void HideBannerView();

        // Destroys the banner view.
        void DestroyBannerView();
    }
}
