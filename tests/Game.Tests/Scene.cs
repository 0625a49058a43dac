using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in and the game's shared state are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Puts in a scene's objects as the engine would load them.</summary>
static class Scene
{
    /// <summary>Starts afresh in the named scene with a main camera at (0, 0, -10).</summary>
    public static void Load(string level)
    {
        EngineHost.Reset();
        foreach (var type in new[] { typeof(Globals), typeof(LinkGlobal), typeof(LoadAdverts) })
            foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
                field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        // Globals' static constructor gives the starting values; run it again.
        unsafe { ((delegate*<void>)typeof(Globals).TypeInitializer.MethodHandle.GetFunctionPointer())(); }
        Application.LoadLevel(level);
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        camera.transform.position = new Vector3(0, 0, -10);
    }

    /// <summary>An object at (x, y) with a box collider, an audio source and T.</summary>
    public static T Add<T>(string name, float x = 0, float y = 0, string tag = "Untagged") where T : Component, new()
    {
        var thing = new GameObject(name) { tag = tag };
        thing.transform.position = new Vector3(x, y, 0);
        thing.AddComponent<BoxCollider>();
        thing.AddComponent<AudioSource>();
        return thing.AddComponent<T>();
    }

    /// <summary>Add&lt;T&gt; for a game class named at run time, such as P1 to P9.</summary>
    public static Component Add(string type, string name, float x = 0, float y = 0, string tag = "Untagged")
    {
        var add = typeof(Scene).GetMethods().Single(m => m.IsGenericMethodDefinition);
        return (Component)add.MakeGenericMethod(typeof(Globals).Assembly.GetType(type)).Invoke(null, new object[] { name, x, y, tag });
    }

    /// <summary>Presses the mouse over the object and keeps it held.</summary>
    public static void Hold(Component target)
    {
        EngineHost.MoveMouse(Camera.main.WorldToScreenPoint(target.transform.position));
        EngineHost.MouseDown();
        EngineHost.Step();
    }

    public static void Click(Component target) => EngineHost.Click(target.gameObject);

    public static void Escape()
    {
        EngineHost.PressKey(KeyCode.Escape);
        EngineHost.Step();
    }

    public static bool Has(string name) => GameObject.Find(name) != null;
}
