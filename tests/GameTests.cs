/*
 * Plays the game end to end: each test starts it through Program.Start, feeds it player actions as
 * text through Program.Act, and then reads the result back from scene objects, PlayerPrefs and
 * console output. Before each test the constructor routes console output into a buffer, resets
 * Advertisements and starts the program. Written drains that buffer, so a test can check only what
 * a given span of actions printed. Get, Label, Shown and Tagged look up live objects by name or
 * tag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game as the program does and plays it through the player's actions.
public class GameTests
{
    /// <summary>
    /// Holds everything written to the console since the last Written call.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    /// <summary>
    /// xUnit builds a new instance for every test, so this setup runs once per test. Console.SetOut
    /// comes before Program.Start so that output from startup is captured too.
    /// </summary>
    public GameTests()
    {
        Console.SetOut(output);
        Advertisements.Reset();
        Program.Start();
    }

    static void Do(params string[] actions)
    {
        // A non-null result from Act means the action was not accepted, and the test fails at that
        // action.
        foreach (string action in actions) Assert.Null(Program.Act(action));
    }

    /// <summary>
    /// Waits past the splash, accepts consent, presses play, then waits one second so the game
    /// scene is already running.
    /// </summary>
    static void ToGame() => Do("wait 3", "yes", "play", "wait 1");

    // What was written since the last call.
    string Written()
    {
        string written = output.ToString();
        // Clearing the buffer makes the next call return only newer text. Tests call Written and
        // discard the result to mark a starting point.
        output.GetStringBuilder().Clear();
        return written;
    }

    /// <summary>
    /// Get assumes the object exists. Use Shown first when it may be absent.
    /// </summary>
    static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
    static string Label(string name) => Get<Text>(name).text;
    static bool Shown(string name) => GameObject.Find(name) != null;
    static GameObject[] Tagged(string tag) => GameObject.FindGameObjectsWithTag(tag);

    [Fact]
    public void SplashFillsTheBarAndShowsTheMenuAfterMinLoadingSeconds()
    {
        // Timeline: at 0.2 s the bar is partly filled. At 1.9 s the scene is still Splash with the
        // bar held at 0.9. By 2.1 s the menu has loaded.
        Do("wait 0.2");
        Assert.InRange(Get<Image>("LoadingBar").fillAmount, 0.1f, 0.85f);
        Do("wait 1.7");
        Assert.Equal(("Splash", 0.9f), (Host.SceneName, Get<Image>("LoadingBar").fillAmount));
        Do("wait 0.2");
        Assert.Equal("Menu", Host.SceneName);
    }

    [Fact]
    public void MainMenuButtons()
    {
        Do("wait 3", "yes");
        Assert.Equal("0", Label("BestScoreText"));
        Do("shop");
        Assert.True(Shown("ShopPanel"));
        Do("back", "rate", "leaderboard");
        Assert.False(Shown("ShopPanel"));
        // The rate button prints an opened link, and the leaderboard button then prints its own
        // line.
        Assert.Matches("Open link: https://\\S+\\s+Leaderboard:", Written());
        Do("play");
        Assert.Equal("Game", Host.SceneName);
        // Entering the game saves the score, plays the jump sound and shows the bottom banner
        // twice.
        Assert.Matches("Score Save Successfully\\s+Sound: JumpSound\\s+Ad: Banner at BOTTOM\\s+Ad: Banner at BOTTOM", Written());
        Do("fall", "home", "exit");
        Assert.True(Host.Quit);
    }

    [Fact]
    public void ShopBuysACharacterThatTheCoinsCover()
    {
        Do("wait 3", "yes");
        // Money is set after the menu loads but before the shop opens, so the shop shows 60 coins.
        PlayerPrefs.SetInt("Money", 60);
        Do("shop");
        Assert.Equal(("60", "$ 0", "Selected"), (Label("ShopCoinText"), Label("PriceText"), Label("ButtonText")));
        Do("right");
        Assert.Equal(("$ 50", "Buy"), (Label("PriceText"), Label("ButtonText")));
        Do("select");
        Assert.False(Shown("ShopPanel"));
        // 60 coins minus the price of 50 leaves 10. Character 1 is marked owned and also becomes
        // the selected one.
        Assert.Equal((10, 1, 1), (PlayerPrefs.GetInt("Money"), PlayerPrefs.GetInt("1"), PlayerPrefs.GetInt("SelectedCharacter")));
    }

    [Fact]
    public void ShopWrapsLabelsCoinsAndTheFreeCharacter()
    {
        // The first select on the free character 0 only marks it owned and keeps the panel open.
        // The second select closes the panel.
        Do("wait 3", "yes", "shop", "select");
        Assert.True(Shown("ShopPanel"));
        Assert.Equal(1, PlayerPrefs.GetInt("0"));
        Do("select");
        Assert.False(Shown("ShopPanel"));

        // Left from character 0 wraps to 4, and right wraps back to 0, so there are five
        // characters.
        Do("shop", "left");
        Assert.True(Shown("Character4"));
        Do("right");
        Assert.True(Shown("Character0"));

        // Character 3 costs 150, so 149 coins is one short: money stays the same and the panel
        // stays open. With exactly 150 the purchase leaves 0.
        PlayerPrefs.SetInt("Money", 149);
        Do("right", "right", "right", "select");
        Assert.Equal((149, "Buy", true), (PlayerPrefs.GetInt("Money"), Label("ButtonText"), Shown("ShopPanel")));
        PlayerPrefs.SetInt("Money", 150);
        Do("select");
        Assert.Equal((0, 3, false), (PlayerPrefs.GetInt("Money"), PlayerPrefs.GetInt("SelectedCharacter"), Shown("ShopPanel")));

        Do("shop");
        Assert.Equal("Selected", Label("ButtonText"));
        Do("left", "left", "left");
        Assert.Equal("Select", Label("ButtonText"));
        Do("right");
        Assert.Equal("Buy", Label("ButtonText"));
    }

    [Fact]
    public void BallShowsTheSelectedCharacterRunsJumpsAndTurns()
    {
        Do("wait 3", "yes");
        // The selected character is set before play, so the ball is built showing Character2.
        PlayerPrefs.SetInt("SelectedCharacter", 2);
        Do("play", "land");
        Assert.True(Shown("Character2") && !Shown("Character0"));
        Rigidbody2D body = Get<Rigidbody2D>("Ball");
        // Running speed is 6, a jump sets vertical speed to 10, and a flip reverses the horizontal
        // speed.
        Assert.Equal(6f, body.velocity.x, 3);
        Written();
        Do("jump");
        Assert.Equal(10f, body.velocity.y, 3);
        Do("flip");
        Assert.Equal(-6f, body.velocity.x, 3);
        Assert.Matches("Sound: JumpSound\\s+Sound: FlipSound", Written());
        Assert.True(Shown("FlipParticles(Clone)"));
    }

    [Fact]
    public void NoJumpInTheAirAndEachWallTurnsTheBall()
    {
        ToGame();
        Rigidbody2D body = Get<Rigidbody2D>("Ball");
        // Before landing, a jump leaves vertical speed at 0. After landing and jumping, a second
        // jump in the air plays no sound.
        Do("jump");
        Assert.Equal(0f, body.velocity.y);
        Do("land", "jump");
        Written();
        Do("jump");
        Assert.DoesNotContain("JumpSound", Written());
        // Two flips bring the horizontal speed back to +6.
        Do("flip", "flip");
        Assert.Equal(6f, body.velocity.x, 3);
    }

    [Fact]
    public void CoinsAndPointsAreCountedAndSaved()
    {
        ToGame();
        // The counts are taken before collecting, so the checks below can see exactly one object
        // removed.
        int coins = Tagged("Coin").Length, points = Tagged("Point").Length;
        Written();
        Do("coin");
        Assert.Equal((1, "1", coins - 1), (PlayerPrefs.GetInt("Money"), Label("CoinText"), Tagged("Coin").Length));
        Assert.Contains("Sound: CoinSound", Written());
        Assert.True(Shown("CoinParticles(Clone)") && Shown("PlusCoinParticle(Clone)"));
        Do("point");
        // A single point already raises the saved high score to 1.
        Assert.Equal(("1", points - 1, 1), (Label("ScoreText"), Tagged("Point").Length, PlayerPrefs.GetInt("HighScore")));
    }

    [Fact]
    public void AWorseRunKeepsTheBestScore()
    {
        ToGame();
        // The first run scores 2 and the second scores 1, so the best score stays at 2.
        Do("point", "point", "fall", "restart", "wait 1", "point", "fall");
        Assert.Equal(("1", "Best: 2"), (Label("GameoverScoreText"), Label("BestScoreText")));
        Assert.Equal(2, PlayerPrefs.GetInt("HighScore"));
    }

    [Fact]
    public void GameOverThenRestartAndHome()
    {
        ToGame();
        Do("point");
        Written();
        Do("fall");
        Assert.Equal(("1", "Best: 1"), (Label("GameoverScoreText"), Label("BestScoreText")));
        // A full-screen ad is shown before the score is saved.
        Assert.Matches("Ad: (Interstitial|Rewarded)\\s+Score Save Successfully", Written());
        Do("restart");
        Assert.Equal(("Game", false, "0"), (Host.SceneName, Shown("GameoverPanel"), Label("ScoreText")));
        Do("fall", "home");
        Assert.Equal(("Menu", "1"), (Host.SceneName, Label("BestScoreText")));
    }

    [Fact]
    public void GameOverRunsOncePerFallAndEveryFifthShowsARewardedVideo()
    {
        ToGame();
        var ads = new List<string>();
        // Ten falls in a row. Each must produce exactly one full-screen ad, and the wait after
        // each fall checks that no second game over follows.
        for (int i = 0; i < 10; i++)
        {
            Written();
            Do("fall", "wait 1");
            ads.AddRange(Regex.Matches(Written(), "Ad: (Interstitial|Rewarded)").Select(m => m.Groups[1].Value));
            Assert.Equal(i + 1, ads.Count);
            Do("restart");
        }
        int first = ads.IndexOf("Rewarded");
        // Only runs first and first+5 get a rewarded video. Every other run gets an interstitial.
        Assert.Equal(new[] { first, first + 5 }, Enumerable.Range(0, 10).Where(i => ads[i] == "Rewarded"));
    }

    [Fact]
    public void TheLevelStacksFollowsCleansUpFadesAndEchoes()
    {
        ToGame();
        // Sorted by height, each platform sits exactly one collider height above the one below it.
        // Only the topmost has reached GenPoint.
        GameObject[] platforms = Tagged("Ground").OrderBy(p => p.transform.position.y).ToArray();
        for (int i = 1; i < platforms.Length; i++)
            Assert.Equal(platforms[i - 1].transform.position.y + platforms[i].GetComponent<BoxCollider2D>().size.y, platforms[i].transform.position.y, 3);
        float genPoint = GameObject.Find("GenPoint").transform.position.y;
        Assert.True(platforms[^1].transform.position.y >= genPoint && platforms[^2].transform.position.y < genPoint);

        // After a climb of 10, the camera is between 9 and 10 within 0.4 s. FirstPlatform is
        // removed within one more second.
        Do("climb 10", "wait 0.4");
        Assert.InRange(GameObject.Find("Main Camera").transform.position.y, 9f, 10f);
        Assert.True(Shown("FirstPlatform"));
        Do("wait 1");
        Assert.False(Shown("FirstPlatform"));

        BackgroundColor fade = Get<BackgroundColor>("BackgroundSprite");
        Color shown = Get<SpriteRenderer>("BackgroundSprite").color;
        Assert.InRange(fade.ColorChangingTime, 0.2f, 0.4f);
        // The shown color must match a blend of two palette colors at the current
        // ColorChangingTime, within a summed channel difference of 0.02.
        Assert.Contains(fade.Colors.SelectMany(a => fade.Colors.Select(b => Color.Lerp(a, b, fade.ColorChangingTime))),
            c => Math.Abs(c.r - shown.r) + Math.Abs(c.g - shown.g) + Math.Abs(c.b - shown.b) < 0.02f);

        // Between 2 and 6 echo clones trail the ball, and a fall clears them all within 0.5 s.
        Transform echoes = GameObject.Find("EchoParticle").transform;
        Assert.InRange(echoes.childCount, 2, 6);
        Assert.Equal("EchoBall(Clone)", echoes.GetChild(0).gameObject.name);
        Do("fall", "wait 0.5");
        Assert.Equal(0, echoes.childCount);
    }

    [Fact]
    public void ScoreBandsPickPlatformsAndTheCameraFollowsOnlyUpAtXZero()
    {
        ToGame();
        // At score 0, every Ground object except the first tagged one is Platform0, 1 or 2. At
        // score 120, new platforms come only from 3 or 4.
        Assert.All(Tagged("Ground").Skip(1), p => Assert.Matches("^Platform[012]\\(Clone\\)$", p.name));
        var before = Tagged("Ground").ToHashSet();
        PlayerMovement.score = 120;
        Transform ball = GameObject.Find("Ball").transform;
        // Placing the ball at x=2 lets the test check that the camera's x stays at 0.
        ball.position = new Vector3(2, 0, 0);
        Do("climb 8", "wait 1");
        GameObject[] added = Tagged("Ground").Where(p => !before.Contains(p)).ToArray();
        Assert.NotEmpty(added);
        Assert.All(added, p => Assert.Matches("^Platform[34]\\(Clone\\)$", p.name));
        Do("wait 1");
        // Without further climbing, another second adds no platforms.
        Assert.Equal(added.Length, Tagged("Ground").Count(p => !before.Contains(p)));

        Transform camera = GameObject.Find("Main Camera").transform;
        Assert.Equal(0f, camera.position.x);
        float height = camera.position.y;
        // Moving the ball 5 below the camera does not lower the camera.
        ball.position = new Vector3(2, height - 5, 0);
        Do("wait 1");
        Assert.Equal(height, camera.position.y);
    }

    [Fact]
    public void ConsentStartsTheAdsAndTheManagersSurviveSceneLoads()
    {
        Do("wait 3");
        Assert.True(Shown("ConsentPopup"));
        // The instance is kept so the test can check that the same one survives the trip to the
        // game scene and back.
        AdManager ads = AdManager.Instance;
        Do("yes");
        Assert.False(Shown("ConsentPopup"));
        Assert.Contains("Ads: started, consent Accept", Written());
        Do("play");
        Assert.Contains("Ad: Banner at BOTTOM", Written());
        Do("fall", "home");
        Assert.False(Shown("ConsentPopup"));
        Assert.Contains("Ads: started, consent Accept", Written());
        Assert.Same(ads, AdManager.Instance);
        Assert.True(ads);
        // Returning to the menu leaves exactly one of each manager, so reloading the scene does
        // not create duplicates.
        foreach (string manager in new[] { "AdManager", "AudioManager", "LeaderboardManger" })
            Assert.Single(Tagged("Untagged"), o => o.name == manager);
    }

    [Fact]
    public void NoAdBeforeTheConsentChoiceAndThePopupStaysUntilOne()
    {
        // Without a consent choice, no ad is printed and the popup appears again on the menu.
        Do("wait 3", "play", "wait 1", "fall", "home");
        Assert.DoesNotContain("Ad:", Written());
        Assert.True(Shown("ConsentPopup"));
    }

    [Fact]
    public void LeaderboardSignsInOnceAndKeepsTheReportedBest()
    {
        // Sign-in happens at startup. Opening the leaderboard later does not log in again and
        // reports the best score of 2.
        Do("wait 3");
        Assert.Contains("Login Successfully", Written());
        Assert.True(Social.localUser.authenticated);
        ToGame();
        Do("point", "point", "fall", "home", "leaderboard");
        string written = Written();
        Assert.DoesNotContain("Login", written);
        Assert.Contains(GPGSIds.leaderboard_highscore + ": 2", written);
    }
}
