// The editor's part of the Unity host: the build's two scenes and their prefabs, made in code.
// Public, so that the tests build the very same scenes.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds the scenes on demand: Register hands SceneManager one build method per scene, and each
/// load clears the previous scene's objects before calling it, so every load makes fresh objects
/// while the scripts' statics carry over.
/// </summary>
public static class Scenes
{
    // Made once, outside any scene, so they do not run themselves.
    static readonly GameObject deathParticle = new GameObject("Death Particle", true);
    static readonly GameObject pane = new GameObject("Pane", true);
    /// <summary>
    /// Token runs during static initialization, before any scene exists; copies made of this one
    /// prefab carry its timeMover settings and its Collider.
    /// </summary>
    static readonly GameObject timeToken = Token();

    /// <summary>
    /// Order sets the build index: 0 is Splash, which Program loads first, while the tests load
    /// both scenes by name.
    /// </summary>
    public static void Register() => SceneManager.scenes = new (string, System.Action)[] { ("Splash", Splash), ("Game", Game) };

    // The physics stand-in: the player and the first active object whose name starts with name touch, both ways.
    public static bool Touch(string name)
    {
        // The player is excluded from the search, so only other objects can match; with no active
        // player or no match, nothing is sent and the result is false.
        var player = GameObject.FindWithTag("Player");
        var other = System.Array.Find(Object.FindObjectsOfType<Transform>(), t => t.gameObject != player && t.name.StartsWith(name))?.gameObject;
        if (player == null || other == null) return false;
        // Each side gets Enter and then Stay with the other's Collider, which is null for an
        // object that has none.
        foreach (var message in new[] { "OnTriggerEnter", "OnTriggerStay" })
        {
            player.SendMessage(message, other.GetComponent<Collider>());
            other.SendMessage(message, player.GetComponent<Collider>());
        }
        return true;
    }

    static void Splash()
    {
        var splash = Make("Splash Image").AddComponent<Image>();
        splash.sprite = new Sprite { name = "Splash" };
        splash.alpha = 0f;
        var fade = splash.gameObject.AddComponent<SplashFade>();
        fade.splashImage = splash;
        fade.loadlevel = "Game";
        var tip = Make("Tip Image");
        tip.AddComponent<Image>();
        tip.AddComponent<Animator>();
        var tips = tip.AddComponent<tipsManager>();
        // Missing art: blank placeholder sprites, each with its own name.
        tips.tips = new[] { new Sprite { name = "Tip 1" }, new Sprite { name = "Tip 2" }, new Sprite { name = "Tip 3" } };
        tips.timeTilNextImage = 1f;
    }

    static void Game()
    {
        // Tagged Player, since Touch and countDownText find it by that tag.
        var player = Make("Player", "Player");
        player.AddComponent<movingBall>();
        player.AddComponent<killBlocks>();
        player.AddComponent<Collider>();
        // As a child of Player, Ball's position is the player's plus its own (0, 0, 0), so it
        // follows every Translate of the player.
        Make("Ball", parent: player.transform).AddComponent<spinngPlayer>().player = player;
        Make("Right Wall", x: 14f).AddComponent<wallBugKiller>().gameObject.AddComponent<Collider>();
        Make("Left Wall", x: -14f).AddComponent<WallBugKillerLeft>().gameObject.AddComponent<Collider>();
        // Gives Block 1 at x -6 and Block 2 at x 6, both at y 5 and tagged Block; "touch Block"
        // reaches Block 1 first, as it joins the scene earlier.
        foreach (var x in new[] { -6f, 6f })
        {
            var death = Make("Block " + (x < 0 ? 1 : 2), "Block", x, 5f).AddComponent<playerDeath>();
            death.deathParticle = deathParticle;
            death.pane = pane;
            death.gameObject.AddComponent<Collider>();
        }
        Make("Muscle", x: 3f, y: 2f).AddComponent<musclePickup>().gameObject.AddComponent<Collider>();
        // The spawner sits at y 20, the height at which the tests find new tokens.
        var spawner = Make("Token Spawner", y: 20f).AddComponent<TimerTokenSpawner>();
        spawner.timeToken = timeToken;
        spawner.startSpawnRate = 1f;
        spawner.spawnRateArray = new[] { 2f, 3f, 4f };
        // Tagged so that countDownText can find it and stop the spawner when time runs out.
        Make("Spawn Manager", "Spawn Manager").AddComponent<ManageSpawns>().spawners = new[] { spawner.gameObject };
        Make("Ad Manager", "Ad Manager").AddComponent<AdManager>();
        Make("Frame Rate").AddComponent<settingFramesPerSec>();

        Label("Score").gameObject.AddComponent<ScoreCounter>();
        Label("Countdown").gameObject.AddComponent<countDownText>();
        var notice = Label("Seconds Notice", "+5 Seconds");
        notice.gameObject.AddComponent<Animator>();
        notice.gameObject.AddComponent<TinyText>().tinySecs = notice;
        var bonus = Make("Bonus").AddComponent<tinyScore>();
        bonus.tinyScoreText = Label("Bonus Score");
        bonus.animation = bonus.tinyScoreText.gameObject.AddComponent<Animator>();
        bonus.tinySecsMuscle = Label("Bonus Seconds", "5 Seconds");
        bonus.secsAnim = bonus.tinySecsMuscle.gameObject.AddComponent<Animator>();

        // High Score, Tip and Death Message are children of Canvas, so while Canvas is inactive
        // they count as inactive too and none of their scripts runs.
        var canvas = Make("Canvas", "Canvas").transform;
        var menu = Make("Pause Menu").AddComponent<PauseMenu>();
        menu.player = player;
        menu.Tips = new[] { "Tap to turn.", "Tokens add time.", "Muscle smashes blocks." };
        menu.randomTimes = new[] { 10f, 15f, 20f };
        menu.highScore = Label("High Score", parent: canvas);
        menu.HudTipTextBox = Label("Tip", parent: canvas);
        menu.HudTipTextBox.gameObject.AddComponent<TipMessages>();
        var message = Label("Death Message", parent: canvas);
        message.gameObject.AddComponent<updateDeathMessage>().deathMessage = message;
    }

    static GameObject Token()
    {
        var token = new GameObject("Time Token", true) { tag = "Time Token" };
        var mover = token.AddComponent<timeMover>();
        mover.movementSpeed = -3f;
        mover.spinSpeed = 180f;
        token.AddComponent<Collider>();
        return token;
    }

    /// <summary>
    /// Every object made here joins the current scene; a parent only adds its position to the
    /// child's, so x and y become offsets when a parent is given.
    /// </summary>
    static GameObject Make(string name, string tag = "Untagged", float x = 0f, float y = 0f, Transform parent = null)
    {
        var gameObject = new GameObject(name) { tag = tag };
        gameObject.transform.position = new Vector3(x, y, 0f);
        gameObject.transform.SetParent(parent);
        return gameObject;
    }

    static Text Label(string name, string text = "", Transform parent = null)
    {
        var label = Make(name, parent: parent).AddComponent<Text>();
        label.text = text;
        return label;
    }
}
