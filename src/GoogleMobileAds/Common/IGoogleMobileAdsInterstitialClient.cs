using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface of the Google Mobile Ads plugin Interstitial client delegate.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Create interstitial ad with the unique ad id.
        /// </summary>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Send interstital ad an ad request.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Determines whether the interstitial is loaded.
        /// </summary>
        /// <returns><c>true</c> if this instance is loaded; otherwise, <c>false</c>.</returns>
        bool IsLoaded();

        /// <summary>
        /// Show the interstitial that may be loaded or are loading.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Remove the interstitial from the underlying platform.
        /// </summary>
        void DestroyInterstitial();
    }
}
