namespace GoogleMobileAds.Api
{
    // Publically visible gender options that can be compared against an
    // AdRequest's or RewardBasedVideoAdRequest's Gender.
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, so a default Gender reads as Unknown.
        /// </summary>
        Unknown = 0,
        Male = 1,
        Female = 2
    }
}
