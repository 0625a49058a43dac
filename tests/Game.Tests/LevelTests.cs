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
        EngineHost.Run(1);
        Assert.InRange(Globals.pedal, 9f, 11f);
        EngineHost.Run(1);
        Assert.InRange(Globals.pedal, 15f, 15.4f);
        EngineHost.MouseUp();
        EngineHost.Run(4);
        Assert.InRange(Globals.pedal, -0.4f, 0f);
    }

    [Fact]
    public void TurnKeysSetOneFlagWhileHeld()
    {
        Scene.Load("Level6");
        var left = Scene.Add<LeftKey>("LeftKey", -3);
        var right = Scene.Add<rightturn>("RightKey", 3);
        Scene.Hold(left);
        Assert.Equal((1, 0), (Globals.leftturn, Globals.rightturn));
        EngineHost.MouseUp();
        EngineHost.Step();
        Assert.Equal((0, 0), (Globals.leftturn, Globals.rightturn));
        Scene.Hold(right);
        Assert.Equal((0, 1), (Globals.leftturn, Globals.rightturn));
        EngineHost.MouseUp();
        EngineHost.Step();
        Assert.Equal((0, 0), (Globals.leftturn, Globals.rightturn));
    }
}
