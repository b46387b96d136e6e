/*
 * Drives the main menu. On wake it shows the stored high score. Its public methods act as button
 * handlers that start the game, quit, open or close the shop panel, open a given link and show the
 * leaderboard.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;




public class MainMenuManager : MonoBehaviour
{
    public GameObject ShopPannal;

    public Text BestScoreText;

    private void Awake()
    {
        // GetInt returns 0 here when no high score has been saved yet.
        BestScoreText.text = PlayerPrefs.GetInt("HighScore",0).ToString();
    }

    //play game button
    public void PlayGame()
    {
        // save score to leaderboard
        //get the score from player pref
        LeaderboardManger.Instance.SaveScoreInLeaderboard(PlayerPrefs.GetInt("HighScore", 0));
        AudioManager.Instance.JumpSound.Play();
        // Loads the scene that follows this one in build order, so the game scene must come right
        // after the menu scene in the build settings.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex +1);
        AdManager.Instance.ShowBannerAd();

    }

    public void ExitGame()
    {
        Application.Quit();
    }


    public void ShopBtn()
    {
        // The shop is a panel in the same scene, shown here and hidden again by BackBtn.
        ShopPannal.SetActive(true);

    }

    public void BackBtn()
    {
        ShopPannal.SetActive(false);
    }


    public void RateUsButton(string link)
    {
        Application.OpenURL(link);
    }




	public void ShowLeaderboard()
    {
        LeaderboardManger.Instance.ShowLeaderboard();
    }
}
