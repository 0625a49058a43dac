// Plays one practice round on the engine stand-in. It does only the engine's part: it puts in each
// scene's objects with the game's own components, steps frames and clicks through the engine's input.
using System;
using UnityEngine;

static class Program
{
    static Camera camera;

    static void Main()
    {
        EngineHost.Reset();
        Application.LoadLevel("PracticeMode");
        var p9 = Put("P9", 0);
        p9.AddComponent<P9>();
        EngineHost.Click(p9);
        Console.WriteLine($"PracticeMode: P9 clicked, {Application.loadedLevelName} loaded, practice mode {Globals.practicemode}");

        var manager = Put("GameManager", 0);
        manager.AddComponent<LevelStartResets>();
        manager.AddComponent<CompletionCheck>().Maincamera = camera;
        Put("Wire1", -3).AddComponent<Wire1>();
        Put("Wire2", -1).AddComponent<Wire2>();
        Put("Wire3", 1).AddComponent<Wire3>();
        Put("Wire4", 3).AddComponent<Wire4>();
        EngineHost.Step();
        Console.WriteLine($"Level9: wires left {Globals.wires}, spawned {Spawned("TimerBars(Clone)")}");
        for (var wire = 1; wire <= 4; wire++)
        {
            EngineHost.Click(GameObject.Find("Wire" + wire));
            Console.WriteLine($"Wire{wire} clicked: wires left {Globals.wires}");
        }
        Console.WriteLine($"Level9 result {Globals.levelpassed} (passed), spawned {Spawned("MovieScreen(Clone)")} and {Spawned("PassedVideo(Clone)")}, timer bars and cut wires left: {Spawned("TimerBars(Clone)")}, {Spawned("Wire1Cut(Clone)")}");

        // The video's own script moves on to the score screen.
        GameObject.Find("PassedVideo(Clone)").AddComponent<Proceed>();
        while (Application.loadedLevelName != "Ranking") EngineHost.Step();
        Put("Ranking", 0).AddComponent<MidGameScores>();
        var bar = Put("RankBar", 5);
        bar.AddComponent<MoveRankBar>();
        EngineHost.Step();
        Console.WriteLine($"Ranking: levelscore {Globals.levelscore}, bonus {Globals.bonusscore}, rank bar at {bar.transform.position.y:0.000}");
        EngineHost.Run(2);
        Console.WriteLine($"rank bar raised to {bar.transform.position.y:0.000}");
        while (Application.loadedLevelName == "Ranking") EngineHost.Step();
        Console.WriteLine($"next scene: {Application.loadedLevelName}");
    }

    /// <summary>A scene object with a box collider and an audio source; the first in a scene brings the main camera.</summary>
    static GameObject Put(string name, float x)
    {
        if (Camera.main == null)
        {
            var eye = new GameObject("Main Camera") { tag = "MainCamera" };
            eye.transform.position = new Vector3(0, 0, -10);
            camera = eye.AddComponent<Camera>();
        }
        var thing = new GameObject(name);
        thing.transform.position = new Vector3(x, 0, 0);
        thing.AddComponent<BoxCollider>();
        thing.AddComponent<AudioSource>();
        return thing;
    }

    static string Spawned(string name) => GameObject.Find(name) != null ? name : "nothing";
}
