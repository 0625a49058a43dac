/*
 * Shows the in-game advert banner for the orientation chosen in the inspector. The banner appears
 * once its image and link have downloaded and stays hidden after the player closes it. Start
 * publishes the orientation to the static flags the downloaders read, looks up the advert and
 * close-button objects by name, hides the adverts, and clears the download flags. Update then
 * reveals the matching advert after a short delay.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class LoadAdverts : MonoBehaviour
{
    public bool IsLandscape = true;
	[NonSerialized]
	public static bool Landscape;

    public bool IsPortrait;
	[NonSerialized]
	public static bool Portrait;
	GameObject LandscapeAd;
	GameObject LandscapeClose;

	GameObject PortraitAd;
	GameObject PortraitClose;
    int open;

    void Start()
    {
        // These two pairs copy the inspector booleans into the statics, the same as Landscape =
        // IsLandscape and Portrait = IsPortrait.
        if  (IsLandscape)
        Landscape = true;
        if (IsLandscape == false)
        Landscape = false;

        if  (IsPortrait)
        Portrait = true;
        if (IsPortrait == false)
        Portrait = false;

        // GameObject.Find only returns active objects, so all four must be active in the scene
        // when Start runs. They are hidden right after.
        LandscapeClose = GameObject.Find("CloseAdLandscape");
        PortraitClose = GameObject.Find("CloseAdPortrait");
        LandscapeAd = GameObject.Find("LandscapeAd");
		PortraitAd = GameObject.Find("PortraitAd");
        LandscapeAd.SetActive(false);
        PortraitAd.SetActive(false);
       
        LinkGlobal.GotPortrait = false;
        LinkGlobal.GotLandScape = false;
        LinkGlobal.GotURL = false;

        StartCoroutine(GetReady());

    }

    public IEnumerator GetReady()
    {

        // open stays 0 for the first 0.3 s, so nothing can show before then.
        yield return new WaitForSeconds(0.3f);

        open = 1;
    }

    void Update()
    {
        // Exactly one of IsLandscape and IsPortrait must be true. If both are set, or neither, no
        // advert is shown.
        if (open == 1 && IsLandscape && IsPortrait == false && LinkGlobal.GotLandScape && LinkGlobal.GotURL && LinkGlobal.AdClosed == false)
        {
            LandscapeAd.SetActive(true);
            LandscapeAd.GetComponent<RawImage>().enabled = true;
            LandscapeClose.GetComponent<Image>().enabled = true;
            
        }

        // The portrait banner also waits on GotLandScape, which ChangePNGPortrait raises when its
        // image arrives.
        if (open == 1 && IsLandscape == false && IsPortrait && LinkGlobal.GotLandScape && LinkGlobal.GotURL && LinkGlobal.AdClosed == false)
        {
            PortraitAd.SetActive(true);
			PortraitClose.GetComponent<Image>().enabled = true;
            PortraitAd.GetComponent<RawImage>().enabled = true;
        }
    }

    public void CloseLandscapeAd()
    {
        // Setting AdClosed is what keeps the advert down. Without it, Update would reactivate the
        // advert on the next frame.
        LinkGlobal.AdClosed = true;
        LandscapeAd.SetActive(false);
    }

    public void ClosePortraiteAd()
    {
        LinkGlobal.AdClosed = true;
        PortraitAd.SetActive(false);
    }
}
