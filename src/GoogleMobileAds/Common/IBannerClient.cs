using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Internal to its assembly. Results arrive only through these events, and a handler added
    /// after an event is raised never sees it, so subscribe before calling LoadAd. Only a failed
    /// load carries AdFailedToLoadEventArgs; the other events pass plain EventArgs.
    /// </summary>
    interface IBannerClient
    {
        /// <summary>
        /// Called when an ad is clicked.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;

        /// <summary>
        /// Called when the ad is closed.
        /// </summary>
        event EventHandler<EventArgs> OnAdClosed;

        /// <summary>
        /// Called when the ad click caused the user to leave the application.
        /// </summary>
        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Called when an ad request has successfully loaded.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// Called when an ad request failed to load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Create a BannerView.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
        /// <summary>
        /// Loads the ad.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the BannerView.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the BannerView.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the BannerView.
        /// </summary>
        void DestroyBannerView();
    }
}
