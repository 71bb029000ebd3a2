namespace GoogleMobileAds.Api
{
    /// <summary>
    /// AdPosition enum specifying a banner ad's valid positions on a screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Position at the top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// Position at the bottom of the screen.
        /// </summary>
        Bottom,
    }
}
