using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AdTests
{
    [Fact]
    public void PurchasesReadZeroUntilSaved()
    {
        Scene.Load("MainMenu");
        Scene.Add<CheckIAP>("IAP");
        EngineHost.Step();
        Assert.Equal((0, 0, 0), (Globals.adsremoved, Globals.unlockdriving, Globals.unlockshooting));
        // A fresh CheckIAP is added because the first one has already run its Start; the new one
        // reads the saved values, and the unsaved driving key still reads 0.
        PlayerPrefs.SetInt("AdsRemoved", 1);
        PlayerPrefs.SetInt("ShootingUnlocked", 1);
        Scene.Add<CheckIAP>("IAP");
        EngineHost.Step();
        Assert.Equal((1, 0, 1), (Globals.adsremoved, Globals.unlockdriving, Globals.unlockshooting));
    }

    /// <summary>
    /// The first Admanager must spawn no full ad; the result tells whether the one in the second
    /// scene did, so callers can expect either outcome.
    /// </summary>
    static bool FullAdAfterTwoScenes()
    {
        Scene.Add<Admanager>("Admanager");
        EngineHost.Step();
        Assert.False(Scene.Has("Fullad(Clone)"));
        Application.LoadLevel("Level1");
        Scene.Add<Admanager>("Admanager");
        EngineHost.Step();
        return Scene.Has("Fullad(Clone)");
    }

    [Fact]
    public void EverySecondSceneShowsAFullAd()
    {
        Scene.Load("MainMenu");
        Assert.True(FullAdAfterTwoScenes());
        // Showing the ad puts the counter back to 0.
        Assert.Equal(0, Globals.adcounter);
    }

    [Fact]
    public void RemovedAdsShowNoFullAd()
    {
        Scene.Load("MainMenu");
        Globals.adsremoved = 1;
        Assert.False(FullAdAfterTwoScenes());
    }

    [Fact]
    public void KillAdRemovesTheAdAfterTenSeconds()
    {
        Scene.Load("Level1");
        Scene.Add<KillAd>("Fullad(Clone)");
        // Destroy takes effect at the end of a frame, so the ad is still there at 9.9 s and gone
        // by 10.1 s.
        EngineHost.Run(9.9f);
        Assert.True(Scene.Has("Fullad(Clone)"));
        EngineHost.Run(0.2f);
        Assert.False(Scene.Has("Fullad(Clone)"));
    }

    /// <summary>Steps until just before and just after each due time, taking the spawned ad away each time.</summary>
    static void AssertAdsAt(params float[] gaps)
    {
        foreach (var gap in gaps)
        {
            // With 0.1 s frames and gaps 24, 50, 50, no ad may exist at 23.8 s and one must exist
            // by 24.0 s, then again at 73.8 and 74.0 s, and so on; destroying each ad lets the
            // next absence check pass.
            EngineHost.Run(gap - 0.2f, 0.1f);
            Assert.False(Scene.Has("fullad(Clone)"));
            EngineHost.Run(0.2f, 0.1f);
            Assert.True(Scene.Has("fullad(Clone)"));
            Object.Destroy(GameObject.Find("fullad(Clone)"));
        }
    }

    [Fact]
    public void PlayAdsKeepsShowingAdsAcrossScenes()
    {
        Scene.Load("MainMenu");
        Scene.Add<PlayAds>("PlayAds");
        EngineHost.Step();
        // LoadLevel removes every object not kept, so later ads can only come if PlayAds' object
        // survives the scene change.
        Application.LoadLevel("Level1");
        AssertAdsAt(24, 50, 50);
    }

    [Fact]
    public void AdtimeShowsAdsAfterThirtySecondsThenEveryThreeMinutes()
    {
        Scene.Load("MainMenu");
        Scene.Add<adtime>("adtime");
        EngineHost.Step();
        AssertAdsAt(30, 180);
    }

    /// <summary>The banner objects as the scene holds them; gives the image of the chosen orientation.</summary>
    static RawImage Banner(bool landscape, out LoadAdverts adverts)
    {
        // Both orientations' images and close buttons exist, as in the scene; the loader's two PNG
        // changers start with 2x2 textures that a finished download is expected to replace.
        var images = new[] { "LandscapeAd", "PortraitAd" };
        foreach (var name in images) new GameObject(name).AddComponent<RawImage>();
        foreach (var name in new[] { "CloseAdLandscape", "CloseAdPortrait" }) new GameObject(name).AddComponent<Image>();
        var image = GameObject.Find(images[landscape ? 0 : 1]).GetComponent<RawImage>();
        var loader = new GameObject("Adverts");
        adverts = loader.AddComponent<LoadAdverts>();
        adverts.IsLandscape = landscape;
        adverts.IsPortrait = !landscape;
        var wide = loader.AddComponent<ChangePNGLandscape>();
        wide.LandScapeButton = GameObject.Find("LandscapeAd").GetComponent<RawImage>();
        wide.Downloaded = new Texture2D(2, 2);
        var tall = loader.AddComponent<ChangePNGPortrait>();
        tall.LandScapeButton = GameObject.Find("PortraitAd").GetComponent<RawImage>();
        tall.DownloadedP = new Texture2D(2, 2);
        Scene.Add<GooglePlayLink>("AdLink");
        return image;
    }

    [Theory, InlineData(true, 320, 50), InlineData(false, 50, 320)]
    public void BannerShowsOnceDownloadedAndStaysClosedForTheSession(bool landscape, int width, int height)
    {
        using var server = new AdServer();
        Scene.Load("MainMenu");
        var image = Banner(landscape, out var adverts);
        EngineHost.Run(1);
        Assert.True(image.gameObject.activeSelf && image.enabled);
        Assert.Equal((width, height), (image.texture.width, image.texture.height));
        if (landscape) adverts.CloseLandscapeAd(); else adverts.ClosePortraiteAd();
        Assert.False(image.gameObject.activeSelf);
        // The old objects go with LoadLevel and new ones are built, so the image staying hidden
        // means the close outlasted the scene change.
        Application.LoadLevel("Level1");
        image = Banner(landscape, out adverts);
        EngineHost.Run(1);
        Assert.False(image.gameObject.activeSelf);
    }

    [Fact]
    public void BannerLinkOpensTheServedLinkOnceImageAndLinkAreIn()
    {
        using var server = new AdServer();
        Scene.Load("MainMenu");
        Banner(true, out _);
        var link = GameObject.Find("AdLink");
        // Clicked before the link and image have arrived, the banner opens nothing; after a second
        // of frames, the served link is opened.
        EngineHost.Click(link);
        Assert.Null(Application.openedURL);
        EngineHost.Run(1);
        EngineHost.Click(link);
        Assert.Equal("market://details?id=com.example.app", Application.openedURL);
    }

    [Fact]
    public void BannerLinkIgnoresTextThatIsNoWebOrStoreLink()
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        Directory.CreateDirectory(Path.Combine(folder, "Adverts"));
        File.Copy(Path.Combine(AdServer.Root, "stubs/ads/Adverts/LandscapeAd.png"), Path.Combine(folder, "Adverts/LandscapeAd.png"));
        // The folder holds the real landscape image but a link that is neither a web nor a store
        // address; both downloads arrive, yet nothing may be opened.
        File.WriteAllText(Path.Combine(folder, "Adverts/URL.txt"), "file:///sdcard/app.apk");
        using var server = new AdServer(folder);
        Scene.Load("MainMenu");
        Banner(true, out _);
        EngineHost.Run(1);
        EngineHost.Click(GameObject.Find("AdLink"));
        Assert.True(LinkGlobal.GotURL && LinkGlobal.GotLandScape);
        Assert.Null(Application.openedURL);
    }
}
