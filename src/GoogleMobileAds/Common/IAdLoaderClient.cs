using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Has no access modifier, so it is internal to its assembly. Load results arrive only through
    /// these events.
    /// </summary>
    interface IAdLoaderClient
    {
        /// <summary>
        /// Called when the ad fails to load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Called when a CustomNativeTemplateAd has been successfully loaded.
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;
        /// <summary>
        /// Loads the ad.
        /// </summary>
        /// <param name="request">ad request</param>
        void LoadAd(AdRequest request);
    }
}
