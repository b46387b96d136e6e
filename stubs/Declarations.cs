// Stand-in declarations, empty, for the Google Mobile Ads and Play services types that the API
// files under src/GoogleMobileAds and src/Com name. Nothing in the game calls them.
namespace GoogleMobileAds.Api
{
    public class AdRequest { }
    public class AdFailedToLoadEventArgs : System.EventArgs { }
    public class CustomNativeEventArgs : System.EventArgs { }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class Status { }
    public class PendingResult<R> { }
    public class GoogleApiClient { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class PlayerStats { }
    public class Stats_LoadPlayerStatsResultObject { }
}
