/*
 * Spawns the full-screen ad prefab 30 seconds after Start and then every 180 seconds while this
 * object exists.
 */
using System;
using UnityEngine;

[Serializable]
public class adtime : MonoBehaviour
{
    void Start()
    {
        InvokeRepeating("ShowFullAd", 30, 180);
    }

    public void ShowFullAd()
    {
        GameObject ad = Instantiate (Resources.Load ("Sprites/fullad", typeof(GameObject))) as GameObject;
    }
}
