/*
 * Covers what follows a decided level. CompletionCheck clears the level and shows a video, Proceed
 * opens Ranking, and MidGameScores scores, marks lost lives and picks the next scene. The star and
 * rank bar animations and FinalScoreChecker's rank clips are also checked. Level builds a level
 * with placeholder objects for CompletionCheck to remove, and Cleared reports that those objects
 * are gone. Ranking seeds lives, outcome and stars, with level 5 as the one just played. Many
 * tests check just before and just after a time threshold.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ResultTests
{
    static CompletionCheck Level(string level)
    {
        Scene.Load(level);
        // These plain objects carry the names CompletionCheck removes when the level ends.
        foreach (var name in new[] { "LevelObjects", "Texta", "Textb", "LeftKey", "Nuts" }) new GameObject(name);
        Scene.Add<LevelStartResets>("LevelStartResets", -5);
        var check = Scene.Add<CompletionCheck>("CompletionCheck", 5);
        check.Maincamera = Camera.main;
        // The camera is moved off the origin so that a pass can be seen to return it to (0, 0,
        // -10).
        Camera.main.transform.position = new Vector3(3, 2, -10);
        // This first frame runs the level-start reset, so the outcome is 0 before each test sets
        // it.
        EngineHost.Step();
        return check;
    }

    static bool Cleared => !new[] { "LevelObjects", "TimerBars(Clone)", "Texta", "LeftKey", "Nuts" }.Any(Scene.Has);

    [Fact]
    public void IntroTextsGoAfterFourSeconds()
    {
        Level("Level2");
        EngineHost.Run(3.8f);
        Assert.True(Scene.Has("Texta") && Scene.Has("Textb"));
        EngineHost.Run(0.2f);
        // Both intro texts stay until about 4 s, then go together.
        Assert.False(Scene.Has("Texta") || Scene.Has("Textb"));
    }

    [Fact]
    public void PassShowsThePassedVideoAndOnlyTheFirstOutcomeCounts()
    {
        Level("Level3");
        Globals.levelpassed = 1;
        EngineHost.Step();
        Assert.Equal((0f, 0f, -10f), (Camera.main.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z));
        Assert.True(Scene.Has("MovieScreen(Clone)") && Scene.Has("PassedVideo(Clone)") && Cleared);
        // Only the first outcome counts. This later fail shows no failure video and leaves lives
        // at 3.
        Globals.levelpassed = 2;
        EngineHost.Step();
        Assert.False(Scene.Has("FailureVideo(Clone)"));
        Assert.Equal(3, Globals.lives);
    }

    [Fact]
    public void Level1ShowsItsPassedVideoAfterOneSecond()
    {
        Level("Level1");
        Globals.levelpassed = 1;
        EngineHost.Run(0.9f);
        // Level1 waits about a second before showing its video and clearing the level.
        Assert.False(Scene.Has("PassedVideo(Clone)") || Cleared);
        EngineHost.Run(0.2f);
        Assert.True(Scene.Has("PassedVideo(Clone)") && Cleared);
    }

    [Theory, InlineData(0, "FailureVideo(Clone)"), InlineData(1, "FailureVideoB(Clone)")]
    public void FailShowsTheFailureVideoAndTakesALife(int pinkman, string video)
    {
        Level("Level4");
        // pinkman chooses the video: 0 gives FailureVideo and 1 gives FailureVideoB.
        Globals.pinkman = pinkman;
        Globals.levelpassed = 2;
        EngineHost.Step();
        Assert.True(Scene.Has("MovieScreen(Clone)") && Scene.Has(video) && Cleared);
        // The fail takes one life, from 3 to 2.
        Assert.Equal(2, Globals.lives);
    }

    [Fact]
    public void ProceedOpensTheScoresAfterTheVideo()
    {
        Scene.Load("Level6");
        Scene.Add<Proceed>("PassedVideo(Clone)");
        EngineHost.Run(1.7f);
        Assert.Equal("Level6", Application.loadedLevelName);
        EngineHost.Run(0.2f);
        // Proceed loads Ranking between 1.7 and 1.9 s.
        Assert.Equal("Ranking", Application.loadedLevelName);
    }

    static MidGameScores Ranking(int lives, int levelpassed = 0, int levelstars = 7)
    {
        Scene.Load("Ranking");
        Globals.lives = lives;
        Globals.levelpassed = levelpassed;
        Globals.levelstars = levelstars;
        Globals.previouslevelname = 5;
        return Scene.Add<MidGameScores>("Scores");
    }

    [Fact]
    public void PassScoresStarsAndBonusThenPlaysAnotherLevel()
    {
        Ranking(3, 1, 4);
        EngineHost.Step();
        // Four stars score 40 points, and highestgamestar records 4.
        Assert.Equal((40, 4), (Globals.levelscore, Globals.highestgamestar));
        Assert.True(Enumerable.Range(1, 4).All(n => Scene.Has($"Lstar{n}(Clone)")) && !Scene.Has("Lstar5(Clone)"));
        Assert.InRange(Globals.bonusscore, 1, 7);
        // The bonus falls between 1 and 7, with one Bstar per bonus point and none beyond.
        Assert.True(Enumerable.Range(1, Globals.bonusscore).All(n => Scene.Has($"Bstar{n}(Clone)")) && !Scene.Has($"Bstar{Globals.bonusscore + 1}(Clone)"));
        // The outcome is cleared for the next level.
        Assert.Equal(0, Globals.levelpassed);
        EngineHost.Run(3.9f);
        Assert.Equal("Ranking", Application.loadedLevelName);
        EngineHost.Run(0.2f);
        Assert.Equal("Level" + Globals.previouslevelname, Application.loadedLevelName);
        // The next level loads between 3.9 and 4.1 s and is never the one just played.
        Assert.NotEqual(5, Globals.previouslevelname);
    }

    [Fact]
    public void ThirdVisitSpeedsUp()
    {
        Ranking(3, 1);
        // With speedincreasecounter at 2, this visit shows F1 and sets speed to 2. The level load
        // is delayed to within the following second.
        Globals.speedincreasecounter = 2;
        EngineHost.Run(4.1f);
        Assert.True(Scene.Has("F1(Clone)"));
        Assert.Equal((2f, "Ranking"), (Globals.speed, Application.loadedLevelName));
        EngineHost.Run(1);
        Assert.StartsWith("Level", Application.loadedLevelName);
    }

    [Fact]
    public void PracticeReplaysTheSameLevel()
    {
        Ranking(3);
        Globals.practicemode = 1;
        // lifeonelost is already set and lives is 2, so all three holes for that life show on the
        // first frame.
        Globals.lifeonelost = 1;
        Globals.lives = 2;
        EngineHost.Step();
        Assert.True(Scene.Has("L1Bullet3(Clone)"));
        EngineHost.Run(4);
        // In practice the same level, 5, loads again.
        Assert.Equal("Level5", Application.loadedLevelName);
    }

    [Fact]
    public void FirstLostLifeShootsThreeHolesWithSound()
    {
        var scores = Ranking(2);
        EngineHost.Step();
        // Holes appear one at a time: after one frame only the first is there.
        Assert.True(Scene.Has("L1Bullet1(Clone)") && !Scene.Has("L1Bullet2(Clone)"));
        EngineHost.Run(2);
        Assert.True(Scene.Has("L1Bullet3(Clone)"));
        // Each of the three holes plays the sound once. lifeonelost is set, so later visits show
        // them at once.
        Assert.Equal((1, 3), (Globals.lifeonelost, scores.GetComponent<AudioSource>().playCount));
    }

    [Fact]
    public void LastLifeSavesABetterRankAndOpensTheFinalScores()
    {
        Ranking(0, 1);
        PlayerPrefs.SetInt("BestEverRank", -7);
        Globals.lifeonelost = Globals.lifetwolost = 1;
        // A rank bar at -5.5 is saved as -5, replacing the stored -7.
        Globals.rankbarposition = -5.5f;
        EngineHost.Step();
        EngineHost.Run(2);
        Assert.True(Scene.Has("L3Bullet3(Clone)"));
        Assert.Equal(-5, PlayerPrefs.GetInt("BestEverRank"));
        EngineHost.Run(5);
        // FinalScores loads within about 7 s of the first frame.
        Assert.Equal("FinalScores", Application.loadedLevelName);
    }

    [Theory, InlineData(1, 1.5f), InlineData(2, 1.7f), InlineData(3, 1.9f), InlineData(4, 2.1f), InlineData(5, 2.3f), InlineData(6, 2.5f), InlineData(7, 2.7f)]
    public void StarsWaitTheirTurnThenSpinToTheirPlace(int star, float wait)
    {
        Scene.Load("Ranking");
        new GameObject("Stars Here").transform.position = new Vector3(4, 3, 0);
        var flying = Scene.Add("StarL" + star, "Star", -4);
        var sound = flying.GetComponent<AudioSource>();
        EngineHost.Run(wait - 0.05f);
        // Just before its turn the star has neither moved nor sounded.
        Assert.Equal((-4f, 0), (flying.transform.position.x, sound.playCount));
        EngineHost.Run(3);
        Assert.Equal(4f, flying.transform.position.x, 0.01f);
        Assert.Equal(3f, flying.transform.position.y, 0.01f);
        Assert.Equal(1, sound.playCount);
        // It ends on "Stars Here" at (4, 3) and has played its sound once. It is left rotated.
        Assert.NotEqual(0, flying.transform.eulerAngles.z);
    }

    /// <summary>
    /// A score of 9 gives no rise even with a bonus of 8.
    /// </summary>
    [Theory, InlineData(20, 3, 0.010f), InlineData(19, 0, 0.005f), InlineData(70, 7, 0.007f), InlineData(9, 8, 0f)]
    public void RankBarRisesByScoreBandAndBonus(int levelscore, int bonusscore, float rise)
    {
        Scene.Load("Ranking");
        Globals.rankbarposition = -6.5f;
        Globals.levelscore = levelscore;
        Globals.bonusscore = bonusscore;
        var bar = Scene.Add<MoveRankBar>("RankBar", 5, 4);
        Assert.Equal(-6.5f, bar.transform.position.y);
        EngineHost.Run(1.9f);
        // The bar holds still until about 2 s.
        Assert.Equal(-6.5f, bar.transform.position.y);
        EngineHost.Run(0.2f);
        Assert.Equal(-6.5f + rise, bar.transform.position.y, 0.0001f);
        // The new height is also stored in rankbarposition, where later visits start from it.
        Assert.Equal(-6.5f + rise, Globals.rankbarposition, 0.0001f);
    }

    /// <summary>
    /// Higher bar positions give higher rank clips: -7 gives Rank1 and 0 gives Rank8.
    /// </summary>
    [Theory, InlineData(-7f, "Rank1"), InlineData(-5f, "Rank3"), InlineData(-4.5f, "Rank4"), InlineData(-2f, "Rank7"), InlineData(0f, "Rank8")]
    public void FinalScoresShowTheRankBand(float rankbarposition, string rank)
    {
        Scene.Load("FinalScores");
        Globals.rankbarposition = rankbarposition;
        Globals.highestgamestar = 5;
        var final = Scene.Add<FinalScoreChecker>("FinalScores");
        foreach (var field in new[] { "FinalRank", "StarRank", "BestRank" })
            typeof(FinalScoreChecker).GetField(field).SetValue(final, final.gameObject.AddComponent<tk2dSpriteAnimator>());
        EngineHost.Step();
        Assert.Equal((rank, "Star5"), (final.FinalRank.clip, final.StarRank.clip));
    }

    [Fact]
    public void FinalScoresReadTheBestEverRankEveryFrame()
    {
        Scene.Load("FinalScores");
        var final = Scene.Add<FinalScoreChecker>("FinalScores");
        final.FinalRank = final.StarRank = final.BestRank = final.gameObject.AddComponent<tk2dSpriteAnimator>();
        PlayerPrefs.SetInt("BestEverRank", -3);
        EngineHost.Step();
        Assert.Equal("Rank6", final.BestRank.clip);
        // PlayerPrefs is read again on each frame, so changing it between steps changes the clip.
        PlayerPrefs.SetInt("BestEverRank", -7);
        EngineHost.Step();
        Assert.Equal("Rank1", final.BestRank.clip);
    }
}
