// One test a job of ../shared/JOBS.md, started as a player starts the game: through the Player's
// scenes, clicks, keys and frames, so that the scripts of src/ run as the program joins them.
// Then the rules that the jobs rest on.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test drives the game only through Player.Act and reads the console output; the engine, ads,
/// PlayerPrefs and Score are static, which is why the assembly turns off parallel tests.
/// </summary>
public class JobTests
{
    readonly StringWriter output = new StringWriter();

    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts from a reset engine with
    /// Main Menu built but its Start not yet run.
    /// </summary>
    public JobTests()
    {
        Engine.Reset();
        Scoremanager.Score = 0;
        Console.SetOut(output);
        Player.Launch();
    }

    // Acts the lines and returns what they wrote.
    string Play(params string[] lines)
    {
        // Clearing first makes Play return only what these lines wrote.
        output.GetStringBuilder().Clear();
        foreach (string line in lines)
        {
            Player.Act(line);
        }
        return output.ToString();
    }

    /// <summary>
    /// The Play click runs in Main Menu's first frame, after its Start; level_selection loads at
    /// that frame's end, so the next click finds it, and the wait starts the chosen level.
    /// </summary>
    string Level(string name) => Play("click MainMenu Play", "click level_selection OnMouseDown " + name, "wait 0.1");

    /// <summary>
    /// True only for an active object of the current scene, since loading a scene drops the old
    /// objects.
    /// </summary>
    static bool Shown(string name) => GameObject.Find(name) != null;

    /// <summary>
    /// E.g. "x a x" splits into three pieces, counting 2.
    /// </summary>
    static int Count(string text, string part) => text.Split(part).Length - 1;

    [Fact]
    public void MainMenuStartFetchesAdsAndLeavesConsentPanel()
    {
        // This output covers Main Menu's Start and its first frames.
        string started = Play("wait 0.1");
        Assert.Contains("Chartboost interstitial cached", started);
        Assert.Contains("Heyzap started: YOUR_HEYZAP_PUBLISHER_ID, flags " + Heyzap.HeyzapAds.FLAG_NO_OPTIONS, started);
        Assert.Contains("HZIncentivizedAd fetched", started);
        Assert.Contains("Time.timeScale = 1", started);
        Assert.True(Shown("paneloff"));
    }

    [Fact]
    public void SavedConsentHidesConsentPanel()
    {
        // Set before the wait, so Main Menu's Start already sees the saved consent.
        PlayerPrefs.SetString("panel1", "panel2");
        Play("wait 0.1");
        Assert.False(Shown("paneloff"));
    }

    [Theory]
    [InlineData("Panelyes", true)]
    [InlineData("Panelno", false)]
    public void ConsentIsPassedAndOnlyYesIsSaved(string button, bool given)
    {
        Assert.Contains("Heyzap GDPR consent: " + given, Play("wait 0.1", "click MainMenu " + button));
        Assert.False(Shown("paneloff"));
        // Going to level selection and back rebuilds Main Menu, and the wait starts it again,
        // reading only what was saved.
        Play("click MainMenu Play", "click BackScrpt backBtn", "wait 0.1");
        Assert.Equal("Main Menu", Application.loadedLevelName);
        Assert.Equal(!given, Shown("paneloff"));
    }

    [Fact]
    public void RateUsPromptOpensStoreOrCloses()
    {
        PlayerPrefs.SetInt("notsave", 2);
        Assert.Contains("rateuspanel shown", Play("wait 0.1"));
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.trickyball_shuffle_shell_game", Play("click MainMenu FeedBack1", "wait 0.1"));
        Assert.Equal((1, 5), (PlayerPrefs.GetInt("save"), PlayerPrefs.GetInt("notsave")));
        Assert.False(Shown("rateuspanel"));
        PlayerPrefs.SetInt("notsave", 2);
        Play("wait 0.1", "click MainMenu cross");
        Assert.Equal(1, PlayerPrefs.GetInt("notsave"));
        Assert.False(Shown("rateuspanel"));
    }

    [Theory]
    [InlineData(1, false)]
    [InlineData(3, false)]
    [InlineData(5, false)]
    [InlineData(4, true)]
    public void NotsaveDecidesRateUsPanel(int notsave, bool shown)
    {
        PlayerPrefs.SetInt("notsave", 2);
        // Start runs once per behaviour, so after this first wait a new notsave can only act
        // through code that runs in later frames.
        Play("wait 0.1");
        PlayerPrefs.SetInt("notsave", notsave);
        Play("wait 0.1");
        Assert.Equal(shown, Shown("rateuspanel"));
    }

    [Theory]
    [InlineData(5)]
    [InlineData(3)]
    public void BackToMainKeepsRateUsHiddenAfterStore(int notsave)
    {
        // The value is set after the level has started, just before yes; both 5 and 3 end up at 3.
        Level("level1");
        PlayerPrefs.SetInt("notsave", notsave);
        Play("click backtomain yes");
        Assert.Equal(3, PlayerPrefs.GetInt("notsave"));
    }

    [Fact]
    public void EscapeOpensExitPromptAndYesQuits()
    {
        Play("wait 0.1");
        // The key is pressed for one frame only, which is enough for both the prompt and the ad.
        Assert.Contains("Chartboost interstitial shown", Play("key Escape"));
        Assert.True(Shown("ExitPanel"));
        Play("click MainMenu No");
        Assert.False(Shown("ExitPanel"));
        Assert.Contains("Application.Quit", Play("click MainMenu Yes"));
        Assert.True(Engine.Quit);
    }

    [Fact]
    public void LinksOpenTheirPages()
    {
        Play("wait 0.1");
        string opened = Play("click MainMenu MoreGames", "click MainMenu FeedBack", "click MainMenuManager MoreGames", "click MainMenuManager Feedback", "click Settings privcy");
        // Each click logs one line, so the five clicks must give five URLs, matched in order.
        string[] urls = opened.Split('\n', StringSplitOptions.RemoveEmptyEntries);
        string[] parts = { "Sample+Developer", "trickyball_shuffle_shell_game", "Other%20Developer", "world_swimming_pool_race_championship", "privacy-policy" };
        Assert.Equal(parts.Length, urls.Length);
        foreach (var (url, part) in urls.Zip(parts))
        {
            Assert.StartsWith("OpenURL https://", url);
            Assert.Contains(part, url);
        }
    }

    [Theory]
    [InlineData("MainMenu Play")]
    [InlineData("MainMenuManager PlayGame")]
    [InlineData("MainMenuPlay StartGame")]
    public void PlayLoadsLevelSelection(string button)
    {
        Play("wait 0.1", "click " + button);
        Assert.Equal("level_selection", Application.loadedLevelName);
    }

    [Theory]
    [InlineData(1, false)]
    [InlineData(0, true)]
    public void SecondMainMenuKeepsOffPanel(int offPanel, bool panelShown)
    {
        PlayerPrefs.SetInt("OffPanel", offPanel);
        string started = Play("wait 0.1");
        Assert.Contains("PlayerPrefs OffPanel = " + offPanel, started);
        // The value must also appear as a whole output line of its own, not only inside the
        // PlayerPrefs line.
        Assert.Contains(offPanel.ToString(), started.Split('\n'));
        // Reset sets targetFrameRate to 0, so the 60 comes from the scene's scripts.
        Assert.Equal(60, Application.targetFrameRate);
        Assert.Equal(panelShown, Shown("panelof"));
    }

    [Fact]
    public void SecondMainMenuExitPrompt()
    {
        Play("wait 0.1", "key Escape");
        Assert.True(Shown("ExitMenu"));
        Play("click MainMenuManager NoExit");
        Assert.False(Shown("ExitMenu"));
        Assert.Contains("Application.Quit", Play("click MainMenuManager YesExit"));
    }

    [Fact]
    public void SettingsPanelsOpenAndCloseRecordingNothing()
    {
        Play("wait 0.1", "click Settings setting");
        Assert.True(Shown("settingpanle"));
        Play("click Settings setting1", "click Settings Adsinfo");
        Assert.False(Shown("settingpanle"));
        Assert.True(Shown("HEyzappanel"));
        string answered = Play("click Settings yes") + Play("click Settings Adsinfo", "click Settings no");
        Assert.False(Shown("HEyzappanel"));
        Assert.DoesNotContain("PlayerPrefs", answered);
        Assert.DoesNotContain("Heyzap", answered);
    }

    [Fact]
    public void LevelSelectionLoadsOnlyAKnownScene()
    {
        // Whether or not the script asks to load it, a name missing from Engine.Scenes leaves the
        // current scene loaded.
        Play("click MainMenu Play", "click level_selection OnMouseDown nowhere");
        Assert.Equal("level_selection", Application.loadedLevelName);
        // The click's frame ends with the load, so no wait is needed.
        Play("click level_selection OnMouseDown level16");
        Assert.Equal("level16", PlayerPrefs.GetString("leveltoloadz"));
        Assert.Equal("level16", Application.loadedLevelName);
    }

    [Theory]
    [InlineData("level1", "playgame", 49, 15)]
    [InlineData("level16", "playgame16", 30, 10)]
    public void ShellGameRound(string level, string game, int cups, int animators)
    {
        Level(level);
        // Level's wait has run 6 frames counting the level's Start frame; 168 more, about 2.88
        // seconds in, turn off no Animator, and 12 more, to about 3.08 seconds, turn off all of
        // them.
        Assert.DoesNotContain("Animator disabled", Play("wait 2.8"));
        Assert.False(Shown("playfalse"));
        Assert.Equal(animators, Count(Play("wait 0.2"), "Animator disabled"));
        Assert.True(Shown("playfalse"));
        // Every cup's splineMove is enabled within the click's frame.
        Assert.Equal(cups, Count(Play("click " + game + " play"), "splineMove enabled"));
        Assert.False(Shown("playfalse"));
        // Msg appears between about 1.9 and 2.1 seconds after play, and is gone again within 1
        // second more.
        Play("wait 1.9");
        Assert.False(Shown("Msg"));
        Play("wait 0.2");
        Assert.True(Shown("Msg"));
        Play("wait 1");
        Assert.False(Shown("Msg"));
    }

    [Fact]
    public void PauseAndResume()
    {
        Assert.Contains("HZInterstitialAd fetched", Level("level1"));
        Assert.Contains("HZInterstitialAd shown", Play("click Pause OnMouseDown"));
        Assert.Equal((0f, true), (Time.timeScale, AudioListener.pause));
        Assert.True(Shown("pausemenu"));
        Play("click resume OnMouseDown");
        Assert.Equal((1f, false), (Time.timeScale, AudioListener.pause));
        Assert.False(Shown("pausemenu"));
    }

    [Fact]
    public void AdIsShownOnlyWhenReady()
    {
        Level("level1");
        Play("click Pause OnMouseDown", "click resume OnMouseDown");
        // Showing a used slot would still log its name with not ready, so output without the name
        // means the script did not call Show; the level fetched the ad only once.
        Assert.DoesNotContain("HZInterstitialAd", Play("click Pause OnMouseDown"));
    }

    [Fact]
    public void WinThenNextLevel()
    {
        Level("level1");
        Play("click Uwin nextlevel");
        Assert.False(Shown("YouWin"));
        // The panel appears only in the frame after the click; wait 0 runs exactly one.
        Play("wait 0");
        Assert.True(Shown("YouWin"));
        // At a timeScale of 0 frames still run, but Engine adds no game time, so pending Invokes
        // wait.
        Assert.Equal(0, Time.timeScale);
        Play("click nextLevelScrpt nextLvl");
        // scene2 replaces scene1 and YouWin, which is also nextLevelScrpt's uwinoff field.
        Assert.True(Shown("scene2"));
        Assert.False(Shown("scene1") || Shown("YouWin"));
        Assert.Contains("HZIncentivizedAd shown", Play("click NextLevel nextlevel"));
        // level1 was built with level16 as NextLevel's levelname.
        Assert.Equal("level16", PlayerPrefs.GetString("savedlevel"));
        Assert.Equal("level16", Application.loadedLevelName);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void LoseThenRestart()
    {
        Level("level16");
        Play("click ulose wt");
        Assert.True(Shown("LossWndow"));
        Assert.Equal(0, Time.timeScale);
        string restart = Play("click restartlevel OnMouseDown");
        Assert.Contains("HZIncentivizedAd shown", restart);
        Assert.Contains("AudioListener.pause = False", restart);
        // Restart builds level16 again at the end of the click's frame.
        Assert.Contains("Scene loaded: level16", restart);
        Assert.Equal(1, Time.timeScale);
        Assert.False(Shown("LossWndow"));
    }

    [Fact]
    public void ScoreGoesUpAndDownNeverBelowZero()
    {
        Level("level1");
        // 3 minus 1 is 2, and 2 minus 5 stops at 0.
        Assert.Contains("youwonscoretext: text = 3", Play("click Scoremanager scoreadd 3"));
        Assert.Contains("youlosescoretext1: text = 2", Play("click Scoremanager scoredecrease 1"));
        Assert.Contains("youlosescoretext1: text = 0", Play("click Scoremanager scoredecrease 5"));
        Assert.Equal(0, Scoremanager.Score);
    }

    [Fact]
    public void BackToMainMenu()
    {
        Level("level1");
        Play("click backtomain back");
        Assert.True(Shown("exitGUI"));
        Play("click backtomain no");
        Assert.False(Shown("exitGUI"));
        Assert.Contains("HZIncentivizedAd shown", Play("click backtomain yes"));
        Assert.Equal("Main Menu", Application.loadedLevelName);
        // Leaving by yes after Reset leaves notsave at 2.
        Assert.Equal(2, PlayerPrefs.GetInt("notsave"));
        Level("level1");
        // The back button shows the interstitial that the second level1 fetched when it started.
        Assert.Contains("HZInterstitialAd shown", Play("click BackScrpt backBtn"));
        Assert.Equal("Main Menu", Application.loadedLevelName);
    }
}
