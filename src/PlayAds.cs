/*
 * Keeps this object alive across scene loads and spawns the full-screen ad prefab 24 seconds after
 * Start, then every 50 seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayAds : MonoBehaviour
{
    void Start()
    {
        DontDestroyOnLoad(this.transform.gameObject);
        InvokeRepeating("ShowFullAd", 24, 50);
    }
	
    public void ShowFullAd()
    {
        GameObject ad = Instantiate (Resources.Load ("Sprites/fullad", typeof(GameObject))) as GameObject;
    }
}
