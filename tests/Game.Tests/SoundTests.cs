/*
 * Checks the music and sound switches and the effect player. In playmusic and playsounds, 0 means
 * on and 1 means off. Settings shows the button that turns each one off while it is on. The music
 * test loads MainMenu with Application.LoadLevel rather than Scene.Load, which would also reset
 * the engine and Globals. That lets the first looper carry over.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SoundTests
{
    [Theory, InlineData(0, 0, "MusicOn", "SoundOn"), InlineData(1, 1, "MusicOff", "SoundOff")]
    public void SettingsShowTheButtonsForTheFlags(int playmusic, int playsounds, string music, string sound)
    {
        Scene.Load("Settings");
        Globals.playmusic = playmusic;
        Globals.playsounds = playsounds;
        Scene.Add<MusicChecker>("MusicChecker");
        Assert.True(Scene.Has(music + "(Clone)") && Scene.Has(sound + "(Clone)"));
        // Only one button shows for each setting.
        Assert.Equal(2, new[] { "MusicOn", "MusicOff", "SoundOn", "SoundOff" }.Count(b => Scene.Has(b + "(Clone)")));
    }

    [Fact]
    public void MusicButtonsSwitchTheOneKeptLooper()
    {
        Scene.Load("Settings");
        var music = Scene.Add<MusicLooper>("Music", 0, 3, "Music").GetComponent<AudioSource>();
        // The looper starts its music as soon as it is added.
        Assert.True(music.isPlaying);
        Scene.Click(Scene.Add<MusicOn>("MusicOn", -3));
        Assert.Equal(1, Globals.playmusic);
        Assert.True(Scene.Has("MusicOff(Clone)") && !Scene.Has("MusicOn"));
        Assert.False(music.isPlaying);
        Scene.Click(Scene.Add<MusicOff>("MusicOff", 3));
        // Turning music back on sets musicisplaying and starts the source again, its second play.
        Assert.Equal((0, 1, 2), (Globals.playmusic, Globals.musicisplaying, music.playCount));
        Assert.True(Scene.Has("MusicOn(Clone)") && !Scene.Has("MusicOff") && music.isPlaying);
        Application.LoadLevel("MainMenu");
        Scene.Add<MusicLooper>("Music", 0, 3, "Music");
        EngineHost.Step();
        // After a frame the duplicate looper is gone and the one from Settings remains.
        Assert.Single(GameObject.FindGameObjectsWithTag("Music"));
        Assert.Same(music.gameObject, GameObject.Find("Music"));
    }

    [Fact]
    public void SoundButtonsSwitchSoundAndSwapThemselves()
    {
        Scene.Load("Settings");
        Scene.Click(Scene.Add<SoundOn>("SoundOn", -3));
        Assert.Equal(1, Globals.playsounds);
        Assert.True(Scene.Has("SoundOff(Clone)") && !Scene.Has("SoundOn"));
        Scene.Click(Scene.Add<SoundOff>("SoundOff", 3));
        Assert.Equal(0, Globals.playsounds);
        Assert.True(Scene.Has("SoundOn(Clone)") && !Scene.Has("SoundOff"));
    }

    static AudioSource Effect()
    {
        var sound = Scene.Add<PlaySound>("Sound").GetComponent<AudioSource>();
        EngineHost.Step();
        return sound;
    }

    [Fact]
    public void EffectPlaysOnceOnlyWhenSoundIsOn()
    {
        Scene.Load("Level2");
        Assert.Equal(1, Effect().playCount);
        Globals.playsounds = 1;
        // With sound off the effect never plays.
        Assert.Equal(0, Effect().playCount);
    }

    [Fact]
    public void Level3LossPlaysTheEffectTwice()
    {
        Scene.Load("Level3");
        Globals.levelpassed = 2;
        var sound = Effect();
        Assert.Equal(0, sound.playCount);
        EngineHost.Run(0.2f);
        Assert.Equal(1, sound.playCount);
        EngineHost.Run(0.2f);
        // After a Level3 loss the effect is silent on its first frame. It plays once by 0.2 s and
        // again by 0.4 s.
        Assert.Equal(2, sound.playCount);
    }
}
