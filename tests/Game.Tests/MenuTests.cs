/*
 * Checks which scene each menu and back button loads, and which Globals fields it resets or leaves
 * alone. Played fills Globals with mid-run values. AssertNewRun then confirms that starting a run
 * restored the fresh values: three lives, speed 1.6, seven stars, the rank bar at -7, four wires,
 * and a zeroed score, life-lost flag and sound flags. Back and exit buttons are driven either by a
 * click or by Escape, which also steps a frame.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    static void Played()
    {
        Globals.practicemode = 2; Globals.lives = 1; Globals.speed = 3; Globals.levelstars = 2; Globals.rankbarposition = -3;
        Globals.levelscore = 90; Globals.lifeonelost = 1; Globals.playmusic = 1; Globals.playsounds = 1; Globals.wires = 0;
    }

    static void AssertNewRun(int practicemode)
    {
        Assert.Equal(practicemode, Globals.practicemode);
        Assert.Equal((3, 1.6f, 7, -7f, 4), (Globals.lives, Globals.speed, Globals.levelstars, Globals.rankbarposition, Globals.wires));
        Assert.Equal((0, 0, 0, 0), (Globals.levelscore, Globals.lifeonelost, Globals.playmusic, Globals.playsounds));
        // previouslevelname holds a level number, and the loaded scene must be "Level" followed by
        // it.
        Assert.Equal("Level" + Globals.previouslevelname, Application.loadedLevelName);
    }

    [Fact]
    public void PlayGameStartsAnEndlessRunOnARandomLevel()
    {
        Scene.Load("MainMenu");
        var play = Scene.Add<PlayGame>("PlayGame");
        Played();
        Scene.Click(play);
        AssertNewRun(0);
        // PlayGame leaves practice mode at 0 and picks a level from 1 to 9.
        Assert.InRange(Globals.previouslevelname, 1, 9);
    }

    [Theory, InlineData(1), InlineData(2), InlineData(3), InlineData(4), InlineData(5), InlineData(6), InlineData(7), InlineData(8), InlineData(9)]
    public void PracticeButtonStartsAPracticeRunOnItsLevel(int level)
    {
        Scene.Load("PracticeMode");
        // P1 to P9 are separate classes, so the runtime Add looks each one up by name.
        var button = Scene.Add("P" + level, "P" + level);
        Played();
        Scene.Click(button);
        AssertNewRun(1);
        Assert.Equal(level, Globals.previouslevelname);
    }

    [Theory]
    [InlineData("LoadPracticeMenu", "PracticeMode"), InlineData("SettingsScreen", "Settings"), InlineData("ToShop", "Shop")]
    [InlineData("MiniGames", "MiniGames"), InlineData("BacktoMainMenu", "MainMenu")]
    public void SceneButtonOpensItsSceneAndLeavesTheGameAlone(string button, string scene)
    {
        Scene.Load("Level5");
        Played();
        Scene.Click(Scene.Add(button, button));
        Assert.Equal(scene, Application.loadedLevelName);
        // These buttons only change scene. practicemode, lives and levelscore keep the values
        // Played set.
        Assert.Equal((2, 1, 90), (Globals.practicemode, Globals.lives, Globals.levelscore));
    }

    [Fact]
    public void BackFromPracticeLeavesPracticeModeForTheMainMenu()
    {
        Scene.Load("PracticeMode");
        Globals.practicemode = 1;
        Scene.Add<BackfromPractice>("Back");
        // A frame alone does not leave the scene; only Escape does.
        EngineHost.Step();
        Assert.Equal("PracticeMode", Application.loadedLevelName);
        Scene.Escape();
        Assert.Equal((0, "MainMenu"), (Globals.practicemode, Application.loadedLevelName));
    }

    /// <summary>
    /// practicemode 1 returns to the practice picker, 0 to the main menu, and 2 stays in Level5,
    /// whether by click or by Escape. BackfFinal is driven by Escape only.
    /// </summary>
    [Theory]
    [InlineData("BackinGame", true, 1, "PracticeMode"), InlineData("BackinGame", true, 0, "MainMenu"), InlineData("BackinGame", true, 2, "Level5")]
    [InlineData("BackinGame", false, 1, "PracticeMode"), InlineData("BackinGame", false, 0, "MainMenu"), InlineData("BackinGame", false, 2, "Level5")]
    [InlineData("BackfFinal", false, 1, "PracticeMode"), InlineData("BackfFinal", false, 0, "MainMenu"), InlineData("BackfFinal", false, 2, "Level5")]
    public void BackGoesToThePickerInPracticeAndToTheMenuOtherwise(string back, bool click, int practicemode, string scene)
    {
        Scene.Load("Level5");
        Globals.practicemode = practicemode;
        var button = Scene.Add(back, back);
        if (click) Scene.Click(button); else Scene.Escape();
        Assert.Equal(scene, Application.loadedLevelName);
    }

    [Fact]
    public void EscapeQuitsTheGame()
    {
        Scene.Load("MainMenu");
        Scene.Add<ExitApplication>("Exit");
        EngineHost.Step();
        // Quitting waits for Escape.
        Assert.False(Application.quit);
        Scene.Escape();
        Assert.True(Application.quit);
    }

    [Fact]
    public void RateOpensTheStorePage()
    {
        Scene.Load("MainMenu");
        Scene.Click(Scene.Add<Rate>("Rate"));
        Assert.StartsWith("market://details?id=", Application.openedURL);
    }

    [Fact]
    public void MenuLoopHandsOverAfterItsTime()
    {
        Scene.Load("MainMenu");
        Scene.Add<GoToMenuLoop>("menuloop");
        // The handover falls between 7.8 and 8 seconds. At that point a menuloop clone appears and
        // the placed menuloop is gone.
        EngineHost.Run(7.8f);
        Assert.False(Scene.Has("menuloop(Clone)"));
        EngineHost.Run(0.2f);
        Assert.True(Scene.Has("menuloop(Clone)"));
        Assert.False(Scene.Has("menuloop"));
    }
}
