using UnityEngine;
using UnityEngine.SocialPlatforms;

#if UNITY_ANDROID
using GooglePlayGames;
#endif


public class LeaderboardManger : MonoBehaviour
{
    public static LeaderboardManger Instance { get; set; }


    [Header("Enter Leaderboard ID")]
    public string LeaderboardID;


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

    void Start()
    {
#if UNITY_ANDROID
        PlayGamesPlatform.Activate();
#endif
        GoogleLogin();
    }

    private void GoogleLogin()
    {
        if (Social.localUser.authenticated)
        {
            return;
        }
        Social.localUser.Authenticate(CheckLogin);
    }
    private void CheckLogin(bool isLogin)
    {
        if (isLogin)
        {
            Debug.Log("Login Successfully");
        }
        else
        {
            Debug.Log("Login Failed");
        }
    }
    
    public void ShowLeaderboard()
    {
        Social.ShowLeaderboardUI();    
    }

    public void SaveScoreInLeaderboard(int score)
    {
        Social.ReportScore(score, LeaderboardID, ScoreSaveHandler);
    }
    private void ScoreSaveHandler(bool ScoreSaved)
    {
        if (ScoreSaved)
        {
            Debug.Log("Score Save Successfully");
        }
        else
        {
            Debug.Log("Score Saving Failed");
        }

    }
}
