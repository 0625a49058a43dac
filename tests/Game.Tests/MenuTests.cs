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
        Assert.InRange(Globals.previouslevelname, 1, 9);
    }
}
