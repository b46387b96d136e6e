// The start: plays the Unity engine's part for the game's scripts. It builds the three scenes in
// code, as the Unity scenes hold them, reads one player action a line and prints the screen as text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each typed word becomes the call that a Unity button, key press or physics contact would make on
/// the game's scripts. Frames are then run, and the screen is read back from the named objects that
/// are still active.
/// </summary>
public static class Program
{
    /// <summary>
    /// Frames run after every action. At the fixed 0.02 s frame this is 0.2 s of game time, so
    /// scene loads and short coroutines finish before the screen is printed.
    /// </summary>
    const int ShortRun = 10;
    const string StoreLink = "https://play.google.com/store/apps/details?id=com.example.ball";
    /// <summary>
    /// One price for each character. Its length, 5, sets how many Character objects the shop and
    /// the ball get, and how many names Screen tries (Character0 to Character4).
    /// </summary>
    static readonly int[] Prices = { 0, 50, 100, 150, 200 };

    public static void Main()
    {
        Start();
        Console.WriteLine(Screen());
        string line;
        // The loop ends when a script quits through Application.Quit, which sets Host.Quit, or
        // when input runs out and ReadLine gives null.
        while (!Host.Quit && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            // A message for an action the screen doesn't offer is printed in place of the screen.
            Console.WriteLine(Act(line) ?? Screen());
        }
    }

    public static void Start() => Host.Boot(("Splash", Splash), ("Menu", Menu), ("Game", Game));

    // Each button calls the script's own method, as the Unity button would. Returns the answer to
    // an action that the screen doesn't offer, or null once the action is done.
    public static string Act(string line)
    {
        // Empty entries are dropped, so extra spaces don't matter. An empty line gives the verb
        // "", which no case matches.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string verb = words.FirstOrDefault() ?? "";
        // The invariant culture makes "0.5" parse the same on any locale. With no second word,
        // ElementAtOrDefault gives null, TryParse fails and number is false.
        bool number = float.TryParse(words.ElementAtOrDefault(1), NumberStyles.Float, CultureInfo.InvariantCulture, out float amount);
        // Find sees only active objects, so each lookup is null when its object is missing or
        // hidden. The when guards below then test it with Unity's bool conversion.
        MainMenuManager menu = Get<MainMenuManager>("MainMenu");
        CharacterSelection shop = Get<CharacterSelection>("Characters");
        GDPRPop popup = Get<GDPRPop>("ConsentPopup");
        GameObject ball = GameObject.Find("Ball");
        // The UI manager is offered only while the game-over panel is active, so restart and home
        // work only after a game ends.
        UIManager ui = GameObject.Find("GameoverPanel") ? UIManager.Instance : null;
        if (verb == "wait" && number)
        {
            // Seconds become frames at 0.02 s each: "wait 1.5" runs 75 frames. ShortRun is not
            // added afterwards.
            Host.Run((int)Math.Round(amount / Time.deltaTime));
            return null;
        }
        // The first arm whose guard holds wins. "jump" holds the key for exactly one frame.
        // "climb" needs a number and moves the ball up by it. "fall" puts the ball 1 unit below
        // DestroyerPoint.
        Action action = verb switch
        {
            "play" when menu => menu.PlayGame,
            "shop" when menu => menu.ShopBtn,
            "rate" when menu => () => menu.RateUsButton(StoreLink),
            "leaderboard" when menu => menu.ShowLeaderboard,
            "exit" when menu => menu.ExitGame,
            "back" when shop => menu.BackBtn,
            "left" when shop => shop.LeftBtn,
            "right" when shop => shop.RightBtn,
            "select" when shop => shop.CharacterSelectedBtn,
            "yes" when popup => popup.PressYes,
            "no" when popup => popup.PressNo,
            "jump" when ball => () => { Input.anyKey = true; Host.Run(1); Input.anyKey = false; },
            "land" when ball => () => Touch(ball, "Ground"),
            "flip" when ball => () => Touch(ball, "Flip"),
            "coin" when ball && GameObject.Find("Coin") => () => ball.SendMessage("OnTriggerEnter2D", Get<Collider2D>("Coin")),
            "point" when ball && GameObject.Find("Point") => () => ball.SendMessage("OnTriggerEnter2D", Get<Collider2D>("Point")),
            "climb" when ball && number => () => ball.transform.position += new Vector3(0, amount, 0),
            "fall" when ball => () => ball.transform.position = GameObject.Find("DestroyerPoint").transform.position + new Vector3(0, -1, 0),
            "restart" when ui => ui.RestartGame,
            "home" when ui => ui.HomeBtn,
            _ => null
        };
        if (action == null) return $"'{line.Trim()}' is not an action on this screen.";
        // The action runs first. The frames that follow let a load requested during it happen,
        // since Host loads scenes at the end of a frame.
        action();
        Host.Run(ShortRun);
        return null;
    }

    /// <summary>
    /// The contact is sent to every script on the ball, naming the first active object with that
    /// tag.
    /// </summary>
    static void Touch(GameObject ball, string tag) =>
        ball.SendMessage("OnCollisionEnter2D", new Collision2D(GameObject.FindGameObjectsWithTag(tag)[0]));

    // The screen, read from the objects.
    public static string Screen()
    {
        var parts = new List<string> { $"[{Host.SceneName}]" };
        // Find skips inactive objects, so this names the character that is shown: a shop child in
        // the menu, a ball child in the game. With none, it is null and prints as empty.
        string character = Enumerable.Range(0, Prices.Length).Select(i => "Character" + i).FirstOrDefault(n => GameObject.Find(n));
        // Get gives null when there is no active LoadingBar, so the pattern fails outside the
        // splash scene.
        if (Get<Image>("LoadingBar") is Image bar) parts.Add($"loading {bar.fillAmount:0.00}");
        if (GameObject.Find("MainMenu")) parts.Add("best " + Label("BestScoreText"));
        if (GameObject.Find("ConsentPopup")) parts.Add("consent popup: yes / no");
        // Find("PriceText") returns the first active one. Only the shown character's child is
        // active, so the price printed is that character's.
        if (GameObject.Find("ShopPanel"))
            parts.Add($"shop: coins {Label("ShopCoinText")}, {character} {Label("PriceText")}, button {Label("ButtonText")}");
        if (GameObject.Find("Ball") is GameObject ball)
            parts.Add($"{character} | coins {Label("CoinText")} | score {Label("ScoreText")} | velocity {ball.GetComponent<Rigidbody2D>().velocity}"
                + $" | height {ball.transform.position.y:0.0} | camera {GameObject.Find("Main Camera").transform.position.y:0.0}"
                + $" | platforms {GameObject.FindGameObjectsWithTag("Ground").Length} | echoes {GameObject.Find("EchoParticle").transform.childCount}"
                + $" | background {Get<SpriteRenderer>("BackgroundSprite").color}");
        if (GameObject.Find("GameoverPanel")) parts.Add($"game over: score {Label("GameoverScoreText")}, {Label("BestScoreText")} | restart / home");
        if (Host.Quit) parts.Add("the game has quit");
        return string.Join(" | ", parts);
    }

    /// <summary>
    /// Gives default when no active object has that name; otherwise the object's first component of
    /// type T, or default if it has none.
    /// </summary>
    static T Get<T>(string name) => GameObject.Find(name) is GameObject go ? go.GetComponent<T>() : default;

    /// <summary>
    /// The named object must be active, since Get's null has no text to read.
    /// </summary>
    static string Label(string name) => Get<Text>(name).text;

    /// <summary>
    /// x and y are world coordinates. The Transform setter turns them into an offset from the
    /// parent, so GenPoint at y 12 under the camera stays 12 above it as the camera moves.
    /// </summary>
    static GameObject Make(string name, float x = 0, float y = 0, Transform parent = null, string tag = "Untagged")
    {
        GameObject go = new GameObject(name) { tag = tag };
        go.transform.parent = parent;
        go.transform.position = new Vector3(x, y, 0);
        return go;
    }

    static Text Text(string name, GameObject parent) => Make(name, parent: parent.transform).AddComponent<Text>();

    static void Splash()
    {
        SplashScreen splash = Make("SplashScreen").AddComponent<SplashScreen>();
        splash.sceneToLoadName = "Menu";
        splash.minLoadingSeconds = 2;
        splash.loadingBar = Make("LoadingBar", parent: splash.transform).AddComponent<Image>();
    }

    static void Menu()
    {
        GameObject popup = Make("ConsentPopup");
        popup.AddComponent<GDPRPop>();
        Make("AdManager").AddComponent<AdManager>().GDPRPop = popup;
        AudioManager audio = Make("AudioManager").AddComponent<AudioManager>();
        AudioSource Sound(string name) => Make(name, parent: audio.transform).AddComponent<AudioSource>();
        audio.JumpSound = Sound("JumpSound");
        audio.Background = Sound("Background");
        audio.CoinSound = Sound("CoinSound");
        audio.FlipSound = Sound("FlipSound");
        Make("LeaderboardManger").AddComponent<LeaderboardManger>().LeaderboardID = GPGSIds.leaderboard_highscore;

        GameObject shopPanel = Make("ShopPanel");
        CharacterSelection shop = Make("Characters", parent: shopPanel.transform).AddComponent<CharacterSelection>();
        // Each character gets its own PriceText child, so all five share one name.
        for (int i = 0; i < Prices.Length; i++) Text("PriceText", Make("Character" + i, parent: shop.transform));
        shop.ShopPanel = shopPanel;
        shop.CoinText = Text("ShopCoinText", shopPanel);
        shop.ButtonText = Text("ButtonText", shopPanel);
        shop.Prices = Prices;
        MainMenuManager menu = Make("MainMenu").AddComponent<MainMenuManager>();
        menu.BestScoreText = Text("BestScoreText", menu.gameObject);
        menu.ShopPannal = shopPanel;
        // Hiding the panel before the scene's wake-up keeps the shop scripts asleep. Host wakes
        // them only when the panel is activated again.
        shopPanel.SetActive(false);
    }

    static void Game()
    {
        GameObject camera = Make("Main Camera");
        CameraMovement follow = camera.AddComponent<CameraMovement>();
        follow.Offset = new Vector3(0, 0, 0);
        follow.smoothTime = 0.2f;
        // GenPoint sits 12 above the camera and DestroyerPoint 8 below it. Both are children, so
        // both follow the camera.
        Transform genPoint = Make("GenPoint", 0, 12, camera.transform).transform;
        Make("DestroyerPoint", 0, -8, camera.transform);
        Make("EchoParticle");

        GameObject ball = Make("Ball");
        ball.AddComponent<Rigidbody2D>();
        PlayerMovement player = ball.AddComponent<PlayerMovement>();
        player.speed = 300;
        player.JumpSpeed = 500;
        // Prefab takes the object out of the scene list, so it is neither found nor updated, and
        // only its clones run.
        player.collisionParticles = Host.Prefab(Make("FlipParticles"));
        player.CoinParticles = Host.Prefab(Make("CoinParticles"));
        player.PlusCoinParticle = Host.Prefab(Make("PlusCoinParticle"));
        player.CharacterList = Prices.Select((_, i) => Make("Character" + i, parent: ball.transform)).ToArray();
        EchoEffect echo = ball.AddComponent<EchoEffect>();
        echo.RespawnBall = Host.Prefab(Make("EchoBall"));
        echo.StartTimeBtwSpawn = 0.1f;

        // Unlike the five below, this platform stays in the scene, so the ball has ground at y -1
        // from the start.
        Platform("FirstPlatform", 1, -1);
        PlateformGenerator generator = Make("PlateformGenerator", 0, -1).AddComponent<PlateformGenerator>();
        generator.GenPoint = genPoint;
        // Five prefab platforms with collider heights 1.5 to 3.5. Prefab takes their Coin and
        // Point children out of the scene along with them.
        generator.plateform = new[] { 1.5f, 2f, 2.5f, 3f, 3.5f }.Select((h, i) => Host.Prefab(Platform("Platform" + i, h, 0))).ToArray();
        // The walls carry the Flip tag that the "flip" action looks for.
        Make("LeftWall", -3, 0, tag: "Flip");
        Make("RightWall", 3, 0, tag: "Flip");

        GameObject background = Make("BackgroundSprite");
        background.AddComponent<SpriteRenderer>();
        background.AddComponent<BackgroundColor>().Colors =
            new[] { new Color(0.2f, 0.6f, 0.9f), new Color(0.9f, 0.4f, 0.3f), new Color(0.3f, 0.8f, 0.5f) };

        UIManager ui = Make("UI").AddComponent<UIManager>();
        ui.GameoverPanel = Make("GameoverPanel", parent: ui.transform);
        ui.coinText = Text("CoinText", ui.gameObject);
        ui.scoreText = Text("ScoreText", ui.gameObject);
        ui.GameoverScoreText = Text("GameoverScoreText", ui.GameoverPanel);
        ui.BestScoreText = Text("BestScoreText", ui.GameoverPanel);
        ui.GameoverPanel.SetActive(false);
    }

    // A platform with its collider height, and a coin and a point to pick up above it.
    static GameObject Platform(string name, float height, float y)
    {
        // The Ground tag is what "land" touches and what the screen counts as platforms.
        GameObject platform = Make(name, 0, y, tag: "Ground");
        platform.AddComponent<BoxCollider2D>().size = new Vector2(4, height);
        platform.AddComponent<Destroyer>();
        // The coin sits 1 left of the platform and 1 above it, the point 1 to the right. Both are
        // tagged for the pickup actions.
        Make("Coin", -1, y + 1, platform.transform, "Coin").AddComponent<Collider2D>();
        Make("Point", 1, y + 1, platform.transform, "Point").AddComponent<Collider2D>();
        return platform;
    }
}
