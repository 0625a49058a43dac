/*
 * Holds game-wide values as static fields, so every script reads and writes one shared copy; the
 * static constructor gives a few fields their starting values and the rest start at zero.
 */
using System;
using UnityEngine;

[Serializable]
public partial class Globals : MonoBehaviour
{
    // Shared game state, read and set by the scripts of every scene.
    public static int adcounter, adsremoved, unlockdriving, unlockshooting;
    public static int levelpassed, practicemode, leftturn, rightturn, ingreen, pinkman;
    public static int targetcounter, levelscore, levelstars, highestgamestar, bonusscore;
    public static int lifeonelost, lifetwolost, lifethreelost, lives, wires;
    public static int playsounds, playmusic, musicisplaying;
    public static int highesteverrank, speedincreasecounter, previouslevelname;
    public static float rankbarposition, speed, pedal;

    /// <summary>
    /// Runs once, before any static member of the class is first used.
    /// </summary>
    static Globals()
    {
        levelstars = 7;
        rankbarposition = -7f;
        lives = 3;
        speed = 1.6f;
        wires = 4;
    }
    
    public virtual void Main()
    {
    }
}
