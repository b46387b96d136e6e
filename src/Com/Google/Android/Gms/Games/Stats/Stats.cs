/*
 * Declares a Stats service whose loadPlayerStats takes an API client and a forceReload flag and
 * returns a pending result. It also declares a result type that extends Result and exposes the
 * loaded PlayerStats.
 */
namespace Com.Google.Android.Gms.Games.Stats {
  public interface Stats {
    global::Com.Google.Android.Gms.Common.Api.PendingResult<global::Com.Google.Android.Gms.Games.Stats.Stats_LoadPlayerStatsResultObject> loadPlayerStats(global::Com.Google.Android.Gms.Common.Api.GoogleApiClient apiClient, bool forceReload);
  }

  public interface Stats_LoadPlayerStatsResult : global::Com.Google.Android.Gms.Common.Api.Result {
    global::Com.Google.Android.Gms.Games.Stats.PlayerStats getPlayerStats();
  }
}
