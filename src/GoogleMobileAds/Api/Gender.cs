namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Gender specifying the user's gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Gender is unknown.
        /// </summary>
        Unknown,

        /// <summary>
        /// Gender is male.
        /// </summary>
        Male,

        /// <summary>
        /// Gender is female.
        /// </summary>
        Female
    }
}
