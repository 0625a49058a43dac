/*
 * Two components each download one advert image into an inspector-assigned texture and show it on
 * a RawImage, one for landscape and one for portrait. Each checks its LoadAdverts orientation flag
 * after a short delay. On success it raises the shared GotLandScape flag, which LoadAdverts and
 * GooglePlayLink wait for before they show or open the advert.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ChangePNGLandscape : MonoBehaviour
{
    string url = "http://ads.example/Adverts/LandscapeAd.png";
    public RawImage LandScapeButton;
    public Texture2D Downloaded;
    public WWW link;

    void Start()
    {
       StartCoroutine(GetReady());       
    }

    public IEnumerator GetReady()
    {
        // The delay means the scene's Start methods have all run before the flag check. That
        // includes LoadAdverts.Start, which sets Landscape and Portrait and clears GotLandScape.
        yield return new WaitForSeconds(0.3f);

        if (LoadAdverts.Landscape)
        { 
            WWW www = new WWW(url);
            yield return www;
            link = www;
            // A failed request leaves the texture and the banner flag as they were.
            if (www.error != null) yield break;
            // Replaces the contents of the assigned Downloaded texture, so that texture must be
            // set in the inspector.
            www.LoadImageIntoTexture(Downloaded);
            LinkGlobal.GotLandScape = true;
        }
    }

    void Update()
    {
        // Once the flag is up, the texture is assigned again every frame.
        if (LinkGlobal.GotLandScape && LoadAdverts.Landscape)
        {
            LandScapeButton.texture = Downloaded;
        }
    }
}

[Serializable]
public class ChangePNGPortrait : MonoBehaviour
{
    string url = "http://ads.example/Adverts/PortraitAd.png";
    public RawImage LandScapeButton;
    public Texture2D DownloadedP;
    public WWW link;

    void Start()
    {
        StartCoroutine(GetReady());
    }

    public IEnumerator GetReady()
    {
        yield return new WaitForSeconds(0.3f);

        if (LoadAdverts.Portrait)
        {
            WWW www = new WWW(url);
            yield return www;
            link = www;
            if (www.error != null) yield break;
            www.LoadImageIntoTexture(DownloadedP);
            // The portrait path raises GotLandScape too, since that is the flag LoadAdverts checks
            // for both orientations.
            LinkGlobal.GotLandScape = true;
        }
    }

    void Update()
    {
        if (LinkGlobal.GotLandScape && LoadAdverts.Portrait)
        {
            LandScapeButton.texture = DownloadedP;
        }
    }
}
