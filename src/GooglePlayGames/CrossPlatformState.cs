/*
 * Declares the internal contract for a per-platform client: build a platform configuration, set
 * popup gravity, fetch player stats through a callback and create a token client. It also declares
 * a progress-reporting delegate that reports success through a callback.
 */
namespace GooglePlayGames
{
    using System;
    using GooglePlayGames.BasicApi;
    using GooglePlayGames.Native;
    using GooglePlayGames.Native.PInvoke;

    internal interface IClientImpl
    {
        PlatformConfiguration CreatePlatformConfiguration(
            PlayGamesClientConfiguration clientConfig);

        void SetGravityForPopups(IntPtr apiClient, Gravity gravity);

        void GetPlayerStats(IntPtr apiClientPtr,
            Action<CommonStatusCodes, PlayerStats> callback);

        TokenClient CreateTokenClient(bool reset);
    }

    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
