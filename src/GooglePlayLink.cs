/*
 * Downloads the advert's target link as text and, when the advert is tapped, opens it if it parses
 * as an absolute http, https or market address. The tap does nothing until both this link and the
 * landscape image have arrived.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GooglePlayLink : MonoBehaviour
{
    string url = "http://ads.example/Adverts/URL.txt";
    WWW link;

    void Start()
    {
        StartCoroutine(GetReady());
    }

    public IEnumerator GetReady()
    {
       
        yield return new WaitForSeconds(0.3f);
        // The response body is the banner's store link; GotURL is raised once the request
        // succeeds.
        WWW linker = new WWW(url);
        yield return linker;
        if (linker.error != null) yield break;
        LinkGlobal.GotURL = true;
        link = linker;
        Debug.Log(linker.text);
    }

    void OnMouseDown()
    {
        // Both flags are required, so the link can only be opened once the advert image has also
        // loaded.
        if (LinkGlobal.GotURL && LinkGlobal.GotLandScape)
        {
            string text = link.text;
            Uri target;
            // Trimming removes surrounding whitespace such as a trailing newline in the text file.
            // Anything that is not absolute or uses another scheme is ignored.
            if (text != null && Uri.TryCreate(text.Trim(), UriKind.Absolute, out target) && IsStoreScheme(target.Scheme))
            {
                Application.OpenURL(text.Trim());
            }
        }
    }

    /// <summary>
    /// Compares scheme names without regard to case, so "HTTPS" and "https" both pass.
    /// </summary>
    private static bool IsStoreScheme(string scheme)
    {
        return string.Equals(scheme, Uri.UriSchemeHttps, StringComparison.OrdinalIgnoreCase)
            || string.Equals(scheme, Uri.UriSchemeHttp, StringComparison.OrdinalIgnoreCase)
            || string.Equals(scheme, "market", StringComparison.OrdinalIgnoreCase);
    }
}
