/*
 * Counts each start of this component in a shared counter and shows the full-screen ad prefab when
 * the count reaches 2, unless ads are removed.
 */
using System;
using UnityEngine;

[Serializable]
public class Admanager : MonoBehaviour
{
    public int showme;

    void Start()
    {
        if (Globals.adcounter <= 2)
        Globals.adcounter = Globals.adcounter + 1;
    }

    void Update()
    {
        showme = Globals.adcounter;

        // Starting from 0, two starts bring the counter to 2, and the reset to 0 begins the cycle
        // again; with adsremoved set, the counter stops at 3.
        if (Globals.adcounter == 2 && Globals.adsremoved == 0)
        { 
            GameObject ad = Instantiate (Resources.Load ("Sprites/Fullad", typeof(GameObject))) as GameObject;
            Globals.adcounter = 0;
        }
    }
}
