namespace GoogleMobileAds.Common
{
    /// <summary>
    /// A listener used to handle ad events. Implement this if using the Google
    /// Mobile Ads SDK on a platform where this plugin is not supported.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// Called when an ad is received and loaded into the app.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Called when an ad failed to load into the app.
        /// </summary>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Called when an ad opens an overlay that covers the screen.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// Called when an ad is preparing to close.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// Called when an ad has closed.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Called when an ad causes the user to leave the application.
        /// </summary>
        void FireAdLeftApplication();
    }
}
