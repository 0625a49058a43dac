/*
 * Destroys the GameObject it is attached to ten seconds after Start.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class KillAd : MonoBehaviour
{
    public IEnumerator killad()
    {
        yield return new WaitForSeconds(10);
        Destroy(this.gameObject);
    }
    void Start()
    {
        StartCoroutine(killad()); 
    }
}
