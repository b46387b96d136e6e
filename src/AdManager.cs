/*
 * Wraps the shared Advertisements instance so other code can request an interstitial, a rewarded
 * video or a bottom banner. Each request is skipped unless its matching availability check returns
 * true.
 */
using UnityEngine.Events;
using UnityEngine;

public class AdManager : MonoBehaviour
{
   public GameObject GDPRPop;
   public static AdManager Instance { get; set; }


    /// <summary>
    /// The first instance becomes Instance and survives scene loads, and any later copy destroys
    /// its own object.
    /// </summary>
    private void Awake()
    {
     DontDestroyOnLoad(this);
     if (Instance == null)
     {
     Instance = this;
     }
     else
     {
      Destroy(gameObject);
     }
    }

    public void ShowInterstitialAd()
    {
     if (Advertisements.Instance.IsInterstitialAvailable())
     {
     Advertisements.Instance.ShowInterstitial();
     }   
    }

    public void ShowRewardVideoAd()
    {
     if (Advertisements.Instance.IsRewardVideoAvailable())
     {
      Advertisements.Instance.ShowRewardedVideo(HandleUnityAction);
     }
    }
    /// <summary>
    /// Receives whether the rewarded video completed. The body is empty, so no reward follows from
    /// it.
    /// </summary>
    private void HandleUnityAction(bool AdCompleted)
    {
    }
    public void ShowBannerAd() 
    {
     if (Advertisements.Instance.IsBannerAvailable())
     {
      Advertisements.Instance.ShowBanner(BannerPosition.BOTTOM);
     }
    }
}
