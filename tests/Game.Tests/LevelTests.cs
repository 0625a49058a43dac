/*
 * Drives level components through the Scene helpers and the EngineHost clock and input, then reads
 * the shared Globals fields to see what each component did. Every test begins with Scene.Load,
 * which resets the engine and every public static Globals field and reruns the Globals static
 * initializer, so no value carries over between tests. Run advances by seconds and Step by one
 * frame. Several assertions depend on how many frames have passed. Across these tests levelpassed
 * reads 0 while undecided, 1 for a pass and 2 for a fail.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
    [Fact]
    public void GasRisesWhileHeldAndFallsBackWhenReleased()
    {
        Scene.Load("Level6");
        Globals.pedal = 5;
        var gas = Scene.Add<Gas>("Gas");
        Scene.Hold(gas);
        // Scene.Hold already stepped one frame. After this second the pedal has risen from 5 to
        // about 10, and the range allows for frame timing.
        EngineHost.Run(1);
        Assert.InRange(Globals.pedal, 9f, 11f);
        EngineHost.Run(1);
        Assert.InRange(Globals.pedal, 15f, 15.4f);
        EngineHost.MouseUp();
        // Once released, the pedal falls back to rest within four seconds and may end slightly
        // below zero, so the range reaches down to -0.4.
        EngineHost.Run(4);
        Assert.InRange(Globals.pedal, -0.4f, 0f);
    }

    [Fact]
    public void TurnKeysSetOneFlagWhileHeld()
    {
        Scene.Load("Level6");
        var left = Scene.Add<LeftKey>("LeftKey", -3);
        var right = Scene.Add<rightturn>("RightKey", 3);
        // Hold steps one frame, so the left flag is already set when it is read here. The keys sit
        // at x -3 and 3, so the pointer over one never lands on the other.
        Scene.Hold(left);
        Assert.Equal((1, 0), (Globals.leftturn, Globals.rightturn));
        EngineHost.MouseUp();
        // One frame after release is enough for the flag to clear.
        EngineHost.Step();
        Assert.Equal((0, 0), (Globals.leftturn, Globals.rightturn));
        Scene.Hold(right);
        Assert.Equal((0, 1), (Globals.leftturn, Globals.rightturn));
        EngineHost.MouseUp();
        EngineHost.Step();
        Assert.Equal((0, 0), (Globals.leftturn, Globals.rightturn));
    }

    [Fact]
    public void LevelStartResetsTheGoalsAndAnEmptyGoalPassesTheLevel()
    {
        Scene.Load("Level3");
        // Each field is set away from its level-start value, so the next assertion proves the
        // reset wrote it.
        Globals.targetcounter = 1; Globals.wires = 1; Globals.levelstars = 2; Globals.leftturn = 1; Globals.ingreen = 1; Globals.pinkman = 1;
        Scene.Add<LevelStartResets>("LevelStartResets");
        EngineHost.Step();
        Assert.Equal((5, 4, 7, 0, 0, 0), (Globals.targetcounter, Globals.wires, Globals.levelstars, Globals.leftturn, Globals.ingreen, Globals.pinkman));
        // Level3 gets a timer bar at the start, and the frame rate is set to 30.
        Assert.True(Scene.Has("TimerBars(Clone)"));
        Assert.Equal(30, Application.targetFrameRate);
        Assert.Equal(0, Globals.levelpassed);
        // At the first step targetcounter was 5, so nothing was decided. With no targets left, the
        // same component passes the level on its next frame.
        Globals.targetcounter = 0;
        EngineHost.Step();
        Assert.Equal(1, Globals.levelpassed);
    }

    [Fact]
    public void Level2HasNoTimerBars()
    {
        Scene.Load("Level2");
        Scene.Add<LevelStartResets>("LevelStartResets");
        EngineHost.Step();
        Assert.False(Scene.Has("TimerBars(Clone)"));
    }

    [Fact]
    public void TimerSlidesLeftTakingStarsAndFailsAtTimeOut()
    {
        Scene.Load("Level1");
        var bar = Scene.Add<MoveTime>("TimerBars");
        Scene.Add<Lose>("StarBar", -2, 0, "StarBar");
        Scene.Add<Lose>("TimeOut", -5, 0, "TimeOut");
        EngineHost.Run(1);
        // One second moves Level1's bar about 2.5 units left, past the star bar at -2 but short of
        // the timeout at -5.
        Assert.InRange(bar.transform.position.x, -2.7f, -2.4f);
        Assert.Equal((6, 0), (Globals.levelstars, Globals.levelpassed));
        EngineHost.Run(1);
        // By two seconds the bar has reached the timeout, which fails the level (2) and takes no
        // further star.
        Assert.Equal((6, 2), (Globals.levelstars, Globals.levelpassed));
    }

    [Fact]
    public void Level2TimerSlidesSlower()
    {
        Scene.Load("Level2");
        var bar = Scene.Add<MoveTime>("TimerBars");
        EngineHost.Run(1);
        // In Level2 the same second covers only about 1 unit.
        Assert.InRange(bar.transform.position.x, -1.1f, -0.9f);
    }

    [Fact]
    public void ClicksInLevel1LeaveBulletHolesUntilDecided()
    {
        Scene.Load("Level1");
        Camera.main.gameObject.AddComponent<spawnholes>();
        // With the camera at (0, 0, -10), these tests take screen (400, 240) as the world origin
        // and 48 pixels as one unit, so (448, 288) is world (1, 1).
        EngineHost.MoveMouse(new Vector3(448, 288, 0));
        EngineHost.MouseDown();
        EngineHost.Step();
        var hole = GameObject.Find("BulletHole(Clone)").transform.position;
        Assert.Equal((1f, 1f, 0f), (hole.x, hole.y, hole.z));
        // The first hole is removed, so the later check sees only what the second click makes.
        Object.Destroy(GameObject.Find("BulletHole(Clone)"));
        Globals.levelpassed = 1;
        EngineHost.MouseDown();
        EngineHost.Step();
        Assert.False(Scene.Has("BulletHole(Clone)"));
    }

    [Fact]
    public void EachTargetCountsOneBulletAndTheLastTargetPassesTheLevel()
    {
        Scene.Load("Level1");
        Scene.Add<LevelStartResets>("LevelStartResets", -5);
        var target = Scene.Add<TargetHit>("Target", 3);
        // TargetHit plays its hit on this animator, so the test supplies one to read the clip name
        // from.
        target.TargetAnim = target.gameObject.AddComponent<tk2dSpriteAnimator>();
        EngineHost.Step();
        // This is set after the first step, since that step's level-start reset writes 5.
        Globals.targetcounter = 1;
        Scene.Add<KillHole>("BulletHole(Clone)", 3, 0, "Bullet");
        // Two bullets overlap the one target to check that it counts only once.
        Scene.Add<KillHole>("BulletHole(Clone)", 3.2f, 0, "Bullet");
        EngineHost.Step();
        // After one frame the target shows clip "1" and its sound has played once. The counter
        // dropped from 1 to 0 even though two bullets touched the target.
        Assert.Equal(("1", 1, 0), (target.TargetAnim.clip, target.GetComponent<AudioSource>().playCount, Globals.targetcounter));
        EngineHost.Step();
        // The pass comes a frame later, when LevelStartResets sees the counter at zero.
        Assert.Equal(1, Globals.levelpassed);
        EngineHost.Run(1);
        Assert.False(Scene.Has("BulletHole(Clone)"));
    }

    [Fact]
    public void ClimbingToTheTopPassesTheLevel()
    {
        Scene.Load("Level5");
        var policeman = Scene.Add<Lose>("PoliceMan", 5, 0, "Win");
        Scene.Add<AtTop>("Top", 5, 1.5f);
        var climb = Scene.Add<Climb>("Climb", -3);
        climb.PoliceMan = policeman.gameObject;
        Scene.Click(climb);
        // One click lifts the policeman about 0.32 units without deciding the level, and the
        // second click passes it.
        Assert.InRange(policeman.transform.position.y, 0.31f, 0.33f);
        Assert.Equal(0, Globals.levelpassed);
        Scene.Click(climb);
        Assert.Equal(1, Globals.levelpassed);
    }

    [Fact]
    public void StoppingThePowerMeterPassesInGreenAndFailsOutside()
    {
        Scene.Load("Level7");
        var needle = Scene.Add<Poweringreen>("Needle", 5);
        Scene.Add<Lose>("Green", 5, 0, "Win");
        Scene.Add<Lose>("Red", 8, 0, "Fail");
        var stop = Scene.Add<StopPower>("Stop", -3);
        Scene.Click(stop);
        // The needle at x 5 lies over the Win-tagged green zone, so stopping there sets ingreen
        // and passes the level.
        Assert.Equal((1, 1), (Globals.ingreen, Globals.levelpassed));
        // Moving the needle onto the Fail-tagged red zone shows that a later stop overwrites the
        // earlier pass with a fail.
        needle.transform.position = new Vector3(8, 0, 0);
        Scene.Click(stop);
        Assert.Equal((0, 2), (Globals.ingreen, Globals.levelpassed));
    }

    [Fact]
    public void CuttingTheLastWirePassesTheLevel()
    {
        Scene.Load("Level9");
        Scene.Add<LevelStartResets>("LevelStartResets", -5);
        for (var n = 1; n <= 4; n++)
        {
            // Each WireN is its own game class, added by name at x = n. Wires start at 4 from the
            // level-start reset, so each cut leaves 4 - n. Only the fourth cut passes the level.
            Scene.Click(Scene.Add("Wire" + n, "Wire" + n, n));
            Assert.Equal(4 - n, Globals.wires);
            Assert.True(Scene.Has($"Wire{n}Cut(Clone)") && !Scene.Has("Wire" + n));
            Assert.Equal(n == 4 ? 1 : 0, Globals.levelpassed);
        }
    }

    [Theory, InlineData("win", 1, 0), InlineData("Lose", 2, 0), InlineData("Lose2", 2, 1)]
    public void TapsDecideTheLevel(string tap, int levelpassed, int pinkman)
    {
        Scene.Load("Level4");
        Scene.Click(Scene.Add(tap, tap));
        Assert.Equal((levelpassed, pinkman), (Globals.levelpassed, Globals.pinkman));
    }

    [Theory, InlineData("Fail", 2), InlineData("Win", 1)]
    public void ZonesDecideTheLevel(string zone, int levelpassed)
    {
        Scene.Load("Level8");
        Scene.Add<WinorLose>("Car", 2);
        // The zone's box at 2.5 overlaps the car's box at 2. Its tag is its name, so one frame
        // decides the level.
        Scene.Add<Lose>(zone, 2.5f, 0, zone);
        EngineHost.Step();
        Assert.Equal(levelpassed, Globals.levelpassed);
    }

    [Fact]
    public void CriminalRunsRightAtTheGameSpeed()
    {
        Scene.Load("Level2");
        Globals.speed = 2;
        var criminal = Scene.Add<MoveCriminal>("Criminal");
        EngineHost.Run(1);
        // At speed 2 the criminal covers about 2 units in one second.
        Assert.InRange(criminal.transform.position.x, 1.95f, 2.05f);
    }

    [Fact]
    public void DraggedObjectFollowsThePointerKeepingTheGrabOffset()
    {
        Scene.Load("Level6");
        var thing = Scene.Add<DraggableObject>("Nuts", 2, 1);
        thing.transform.position = new Vector3(2, 1, 3);
        // The press lands at world (2.25, 1), a quarter unit right of the object at (2, 1). That
        // quarter unit is the grab offset.
        EngineHost.MoveMouse(new Vector3(400 + 2.25f * 48, 240 + 48, 0));
        EngineHost.MouseDown();
        EngineHost.Step();
        Assert.False(Cursor.visible);
        EngineHost.MoveMouse(new Vector3(400 + 3.25f * 48, 240, 0));
        EngineHost.Step();
        // The pointer moved to world (3.25, 0). Keeping the 0.25 offset puts the object at x 3,
        // and its z of 3 is kept rather than taken from the pointer.
        Assert.Equal((3f, 0f, 3f), (thing.transform.position.x, thing.transform.position.y, thing.transform.position.z));
        EngineHost.MouseUp();
        EngineHost.Step();
        Assert.True(Cursor.visible);
    }

    [Fact]
    public void CameraEasesTowardsItsTarget()
    {
        Scene.Load("Level6");
        var follow = Camera.main.gameObject.AddComponent<SmoothFollow2D>();
        follow.target = new GameObject("Car").transform;
        follow.target.position = new Vector3(4, 2, 0);
        EngineHost.Run(0.3f);
        // After 0.3 s the camera is partway to x 4, so it eases rather than jumps. By 2.3 s it
        // sits within 0.01 of the target.
        Assert.InRange(Camera.main.transform.position.x, 1.5f, 3.5f);
        EngineHost.Run(2);
        Assert.InRange(Camera.main.transform.position.x, 3.99f, 4.01f);
        Assert.InRange(Camera.main.transform.position.y, 1.99f, 2.01f);
    }

    [Fact]
    public void TouchesClickWhatIsUnderThem()
    {
        Scene.Load("Level4");
        Camera.main.gameObject.AddComponent<TouchClickDetector>();
        Scene.Add<win>("win", 3);
        EngineHost.Touch(new Vector2(400, 240));
        EngineHost.Step();
        // A touch at the screen centre maps to the world origin, where nothing lies, so nothing is
        // decided.
        Assert.Equal(0, Globals.levelpassed);
        EngineHost.Touch(new Vector2(400 + 3 * 48, 240));
        EngineHost.Step();
        // 3 × 48 pixels right of centre is world x 3, where the win tap sits.
        Assert.Equal(1, Globals.levelpassed);
    }
}
