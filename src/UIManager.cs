/*
 * Runs the in-game UI as a singleton set in Awake. On start it shows the saved coins, a zero score
 * and a banner ad, and it updates the coin and score texts on request. On game over it shows an ad
 * and the panel with the scores, then submits the high score to the leaderboard. Restart reloads
 * this scene, and Home loads the one before it in build order.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UIManager : MonoBehaviour

{
	public static UIManager Instance { get; set; }
	/// <summary>
	/// Static, so the count survives scene reloads. Games 1 to 4 each show an interstitial, and
	/// game 5 shows a rewarded video and resets the count to 0.
	/// </summary>
	private static int gameoverCount = 0;

	public GameObject GameoverPanel;

	[Header("Input Texts")]

	public Text coinText;
	public Text scoreText;
	public Text GameoverScoreText;
	public Text BestScoreText;


	private void Awake()
	{
		// The UIManager that wakes last becomes Instance, so a reloaded scene replaces the
		// previous one.
		Instance = this;
	}

	// Start is called before the first frame update
	void Start()
    {
        GameoverPanel.SetActive(false);
		coinText.text = PlayerPrefs.GetInt("Money", 0).ToString();
		scoreText.text = "0";
		AdManager.Instance.ShowBannerAd();
    }

    public void gameover(int score)
    { 
       
		gameoverCount++;
		if (gameoverCount == 5)
		{
			AdManager.Instance.ShowRewardVideoAd();
			gameoverCount = 0;
		}
		else
        {
			AdManager.Instance.ShowInterstitialAd();
        }
        GameoverPanel.SetActive(true);
        // Reads the best score from PlayerPrefs, which PlayerMovement has already updated during
        // the run.
        BestScoreText.text = "Best: " + PlayerPrefs.GetInt("HighScore", 0).ToString();
        GameoverScoreText.text = score.ToString();
        LeaderboardManger.Instance.SaveScoreInLeaderboard(PlayerPrefs.GetInt("HighScore", 0));

    }

    public void RestartGame()
    {
        AudioManager.Instance.JumpSound.Play();
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    public void UpdateCoin(int coins)
    {
        coinText.text = coins.ToString();
    }

    public void UpdateScore(int score)
    {
        scoreText.text = score.ToString();
    }

    public void HomeBtn()
    {
        AudioManager.Instance.JumpSound.Play();
        // Loads the scene before this one in build order, so the menu scene must come right before
        // the game scene.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 1);
    }

	
}
