using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface of the Google Mobile Ads plugin Banner client delegate.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Create BannerView with the unique ad id, size and position.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Send the banner view an ad request.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Show the BannerView that may be loaded or are loading.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hide the BannerView.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Remove a banner view from the underlying platform.
        /// </summary>
        void DestroyBannerView();
    }
}
