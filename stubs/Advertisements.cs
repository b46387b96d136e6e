// Stand-in for the ad plugin's Advertisements class. No ad network is called: no ad is ready until
// Initialize, after it each kind is; showing one writes a line naming its kind.
using System;
using UnityEngine;
using UnityEngine.Events;

public class Advertisements
{
    const string ConsentKey = "UserConsent";
    static Advertisements instance;
    bool initialized;

    public static Advertisements Instance => instance ??= new Advertisements();

    // Host hook for tests: a fresh plugin, not yet started.
    public static void Reset() => instance = null;

    // The choice is kept in the saved values, so it lasts as the plugin's does.
    public void SetUserConsent(bool accept) =>
        PlayerPrefs.SetInt(ConsentKey, (int)(accept ? GDPRConsent.Accept : GDPRConsent.Deny));

    public bool UserConsentWasSet() => (GDPRConsent)PlayerPrefs.GetInt(ConsentKey) != GDPRConsent.Unset;

    public void Initialize()
    {
        initialized = true;
        Console.WriteLine("Ads: started, consent " + (GDPRConsent)PlayerPrefs.GetInt(ConsentKey));
    }

    public bool IsBannerAvailable() => initialized;
    public bool IsInterstitialAvailable() => initialized;
    public bool IsRewardVideoAvailable() => initialized;

    public void ShowBanner(BannerPosition position) => Show(SupportedAdTypes.Banner, " at " + position);
    public void ShowInterstitial() => Show(SupportedAdTypes.Interstitial, "");

    public void ShowRewardedVideo(UnityAction<bool> CompleteMethod)
    {
        Show(SupportedAdTypes.Rewarded, "");
        CompleteMethod(true);
    }

    static void Show(SupportedAdTypes kind, string where) => Console.WriteLine($"Ad: {kind}{where}");
}
