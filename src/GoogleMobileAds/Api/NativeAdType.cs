namespace GoogleMobileAds.Api
{
    // The types of native ads that can be requested.
    public enum NativeAdType
    {
        /// <summary>
        /// The only member is 0, so a default value is CustomTemplate.
        /// </summary>
        CustomTemplate = 0
    }
}
