/*
 * Static flags shared across scenes by the advert scripts. They record whether the image and the
 * link have loaded and whether the player has closed the advert.
 */
using System;
using UnityEngine;

[Serializable]
public class LinkGlobal : MonoBehaviour
{
    [NonSerialized]
    public static bool GotPortrait;

    [NonSerialized]
    public static bool GotLandScape;

    [NonSerialized]
    public static bool GotURL;

    /// <summary>
    /// LoadAdverts.Start clears the other three flags but not this one, so once the advert is
    /// closed it stays hidden from then on.
    /// </summary>
    [NonSerialized]
    public static bool AdClosed;
}
