using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

// Defines the explicit positions on screen where a banner ad can be placed.
public enum BannerPosition
{
    /// <summary>
    /// TOP is 0, the value of an unset field of this type.
    /// </summary>
    TOP,
    BOTTOM
}
