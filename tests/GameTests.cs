/*
 * Plays the game through the engine's own loop: each test loads a scene with Load or StartGame,
 * steps it with Engine.Frame or Engine.Run, fakes taps, keys and collisions through Input and
 * Scenes.Touch, and checks objects, texts and statics. Script statics, PlayerPrefs and
 * Application.targetFrameRate keep their values from one test to the next, so StartGame resets the
 * countdown and death flag itself, while each load builds fresh objects. How many frames a Run
 * takes depends on the frame length the engine derives from targetFrameRate.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// Registering each time keeps the scene list in place whichever test runs first; the one Frame
    /// applies the load, builds the scene and runs each active script's Start and first Update.
    /// </summary>
    static void Load(string scene)
    {
        Scenes.Register();
        SceneManager.LoadScene(scene);
        Engine.Frame();
    }

    // The run is reset as PauseMenu.Restart resets it.
    static GameObject StartGame()
    {
        countDownText.timeLeft = 25f;
        playerDeath.isPlayerDead = false;
        Load("Game");
        return GameObject.Find("Player");
    }

    static T Find<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

    static void Tap()
    {
        Input.tap = true;
        Engine.Frame();
    }

    /// <summary>
    /// Engine.Run steps by each frame's deltaTime, so one second is 60 frames at 60 fps and 600 at
    /// 600; the result is the score added over that second.
    /// </summary>
    static float Second()
    {
        var before = ScoreCounter.scoreCounter;
        Engine.Run(1f);
        return ScoreCounter.scoreCounter - before;
    }

    static void Restart()
    {
        Find<PauseMenu>("Pause Menu").Restart();
        Engine.Frame();
    }

    [Fact]
    public void SplashFadesInThenLoadsTheGame()
    {
        Load("Splash");
        var splash = Find<Image>("Splash Image");
        Engine.Run(0.75f);
        Assert.InRange(splash.alpha, 0.4f, 0.6f);
        // At 3.75 s the fade is done but Splash is still active; the Game load shows within 0.3 s
        // more, as a load is applied at the start of a frame.
        Engine.Run(3f);
        Assert.Equal(1f, splash.alpha);
        Assert.Equal("Splash", SceneManager.GetActiveScene().name);
        Engine.Run(0.3f);
        Assert.Equal("Game", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void TipImagesChangeEachIntervalAndWrap()
    {
        Load("Splash");
        var tip = Find<Image>("Tip Image");
        var seen = new string[4];
        // Sampling at 0.5, 1.5, 2.5 and 3.5 s falls midway between tip changes one second apart;
        // the fourth sample shows the list wrapping to Tip 1.
        Engine.Run(0.5f);
        for (var i = 0; i < 4; i++, Engine.Run(1f)) seen[i] = tip.sprite.name;
        Assert.Equal(new[] { "Tip 1", "Tip 2", "Tip 3", "Tip 1" }, seen);
    }

    [Fact]
    public void TapsSendTheBallLeftThenRight()
    {
        var player = StartGame();
        Engine.Run(0.5f);
        Assert.Equal(0f, player.transform.position.x);
        Tap();
        Engine.Run(0.5f);
        var x = player.transform.position.x;
        Assert.True(movingBall.moveLeft && x < 0f);
        Tap();
        Engine.Run(0.5f);
        Assert.True(movingBall.moveRight && player.transform.position.x > x);
    }

    [Fact]
    public void WallsSendTheBallBack()
    {
        StartGame();
        Tap();
        Assert.True(Scenes.Touch("Left Wall"));
        Engine.Frame();
        Assert.True(movingBall.moveRight && movingBall.direction == 2);
        Scenes.Touch("Right Wall");
        Engine.Frame();
        Assert.True(movingBall.moveLeft && movingBall.direction == 1);
    }

    [Fact]
    public void BallSpinsByDirectionAndFasterWithThePowerUp()
    {
        StartGame();
        var ball = GameObject.Find("Ball").transform;
        float Turn() { var start = ball.turned.y; Engine.Run(1f); return ball.turned.y - start; }
        Tap();
        Assert.Equal(movingBall.spinRate, Turn(), 0);
        Tap();
        Assert.Equal(-movingBall.spinRate, Turn(), 0);
        Scenes.Touch("Muscle");
        Engine.Frame();
        Assert.Equal(-1000f, Turn(), 0);
    }

    [Fact]
    public void ScoreGrowsWhileMovingUntilDeath()
    {
        StartGame();
        Engine.Run(0.5f);
        Assert.Equal("Score: 0", Find<Text>("Score").text);
        Tap();
        Assert.Equal(18f, Second(), 0);
        Scenes.Touch("Muscle");
        Engine.Frame();
        Assert.Equal(60f, Second(), 0);
        // Five more seconds outlast the 5 s power-up, so the block touched next kills the ball and
        // the score stops.
        Engine.Run(5f);
        Scenes.Touch("Block");
        Assert.Equal(0f, Second());
        Assert.Equal("Score: " + ScoreCounter.scoreCounter.ToString("F0"), Find<Text>("Score").text);
    }

    [Fact]
    public void At600FpsTheScoreGrowsAsAt60()
    {
        StartGame();
        Tap();
        Assert.Equal(1f / 600, Time.deltaTime);
        Application.targetFrameRate = 60;
        Assert.Equal(18f, Second(), 0);
        Application.targetFrameRate = 600;
        Assert.Equal(18f, Second(), 0);
    }

    [Fact]
    public void TouchingABlockKillsTheBall()
    {
        var player = StartGame();
        // No frame is needed for these checks, as the trigger messages are handled inside Touch;
        // only the death message waits for frames.
        Assert.True(Scenes.Touch("Block"));
        Assert.False(player.activeSelf);
        Assert.NotNull(GameObject.Find("Death Particle(Clone)"));
        Assert.NotNull(GameObject.Find("Pane(Clone)"));
        Assert.Null(GameObject.Find("Token Spawner"));
        Engine.Run(0.1f);
        Assert.Equal("You Died", Find<Text>("Death Message").text);
    }

    [Fact]
    public void CountdownRunsOutIntoOutOfTime()
    {
        var player = StartGame();
        // After 10 s the countdown shows 15 (25 - 10); the next 15.1 s pass zero, where
        // countDownText holds it at 0 and ends the run.
        Engine.Run(10f);
        Assert.Equal("15", Find<Text>("Countdown").text);
        Engine.Run(15.1f);
        Assert.Equal("0", Find<Text>("Countdown").text);
        Assert.False(player.activeSelf);
        Assert.Null(GameObject.Find("Token Spawner"));
        Assert.Equal("You ran out of time", Find<Text>("Death Message").text);
    }

    [Fact]
    public void TokensFallAndAddSecondsWithTheNotice()
    {
        StartGame();
        var frames = 0;
        for (; frames < 6000 && GameObject.Find("Time Token(Clone)") == null; frames++) Engine.Frame();
        Assert.InRange(frames, 600, 2500);
        var token = GameObject.Find("Time Token(Clone)").transform;
        Assert.Equal(20f, token.position.y);
        Assert.InRange(token.position.x, -13.8f, 13.8f);
        Engine.Run(0.5f);
        Assert.True(token.position.y < 20f && token.turned.y > 0f);
        var timeLeft = countDownText.timeLeft;
        // Touch finds the clone, since its name starts with Time Token and the prefab is outside
        // the scene; movingBall adds its 5 seconds and destroys the clone in the same call.
        Scenes.Touch("Time Token");
        Assert.Equal(timeLeft + 5f, countDownText.timeLeft);
        Assert.Null(GameObject.Find("Time Token(Clone)"));
        Engine.Run(1.9f);
        var notice = Find<Text>("Seconds Notice");
        Assert.True(notice.enabled);
        Assert.Equal("TinySecsAnimation", notice.GetComponent<Animator>().state);
        Engine.Run(0.2f);
        Assert.False(notice.enabled);
    }

    [Fact]
    public void PowerUpSmashesABlockForABonus()
    {
        var player = StartGame();
        Scenes.Touch("Muscle");
        Engine.Frame();
        Assert.Null(GameObject.Find("Muscle"));
        // Block 1 is named in full so that Block 2 is kept for the end, after the power-up has
        // expired, when touching it kills.
        Scenes.Touch("Block 1");
        Engine.Frame();
        Assert.True(player.activeSelf);
        Assert.Null(GameObject.Find("Block 1"));
        Assert.Equal("Score: 50", Find<Text>("Score").text);
        var bonus = Find<tinyScore>("Bonus");
        Assert.True(bonus.tinyScoreText.enabled && bonus.tinySecsMuscle.enabled);
        Assert.Equal("+50", bonus.tinyScoreText.text);
        Assert.Equal("TInyScoreAnim", bonus.animation.state);
        Assert.Equal("TinyMuscleSecsAnim", bonus.secsAnim.state);
        Engine.Run(5f + 3.6f);
        Assert.False(bonus.tinyScoreText.enabled || bonus.tinySecsMuscle.enabled);
        Scenes.Touch("Block 2");
        Assert.False(player.activeSelf);
    }

    [Fact]
    public void PauseMenuShowsOneTipPerPause()
    {
        StartGame();
        // Canvas is inactive at the start of a run, so Find cannot see it; finding Tip, its child,
        // after a death shows that Canvas is active by then.
        Assert.Null(GameObject.Find("Canvas"));
        Scenes.Touch("Block");
        Engine.Frame();
        var tip = Find<Text>("Tip").text;
        Assert.StartsWith("Tip: ", tip);
        Assert.Contains(tip.Substring(5), Find<PauseMenu>("Pause Menu").Tips);
        Engine.Run(1f);
        Assert.Equal(tip, Find<Text>("Tip").text);
    }

    [Fact]
    public void HighScoreIsKeptAndWClearsIt()
    {
        StartGame();
        // PlayerPrefs keeps values between tests, so an earlier best may already be stored; the
        // expected text is the larger of that and this run's score.
        var best = PlayerPrefs.GetFloat("HighScore", 0);
        Tap();
        Engine.Run(1f);
        best = System.Math.Max(best, ScoreCounter.scoreCounter);
        Scenes.Touch("Block");
        Restart();
        Assert.Equal(best.ToString("F0"), Find<PauseMenu>("Pause Menu").highScore.text);
        Input.held = KeyCode.W;
        Engine.Frame();
        Assert.Equal(0f, PlayerPrefs.GetFloat("HighScore", 0));
    }

    [Fact]
    public void RestartResetsTheRunAndShowsAdsEveryThirdToFifthTime()
    {
        StartGame();
        Tap();
        Engine.Run(1f);
        Scenes.Touch("Block");
        Restart();
        Assert.True(GameObject.Find("Player").activeSelf && !playerDeath.isPlayerDead);
        Assert.Equal("Score: 0", Find<Text>("Score").text);
        Assert.Equal("25", Find<Text>("Countdown").text);
        // Counts restarts until Advertisement.shown changes, giving up at 10; the first call only
        // lines up with an ad, then every gap must be 3 to 5 restarts.
        int RestartsToAnAd() { var ads = Advertisement.shown; var n = 0; while (Advertisement.shown == ads && n < 10) { Restart(); n++; } return n; }
        RestartsToAnAd();
        for (var gaps = 0; gaps < 10; gaps++) Assert.InRange(RestartsToAnAd(), 3, 5);
        Engine.Run(20.1f);
        var shown = Advertisement.shown;
        Restart();
        Assert.Equal(shown + 1, Advertisement.shown);
    }
}
