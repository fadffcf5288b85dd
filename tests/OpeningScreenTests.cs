/*
 * These tests check the opening screen's scripts one by one: the ad manager's banner request, the
 * intro timeline, the camera aspect, the settings and next buttons, and the sound button. Each
 * test adds one script with its serialized fields and runs a frame wherever Start matters. It then
 * reads object states, AudioListener.volume or the engine log, where the ad stub writes the
 * request it was given.
 */
using Host;
using UnityEngine;
using UnityEngine.Playables;
using Xunit;

public class OpeningScreenTests : Scene
{
    /// <summary>
    /// With IsTest true, the request uses the fixed unit string in place of bannerID; otherwise it
    /// uses bannerID. In both cases the one LoadAd line logged after the first frame must also show
    /// a 320x50 banner at the bottom, one families extra set to false, the simulator and one fixed
    /// test device, and child-directed False.
    /// </summary>
    [Theory]
    [InlineData(true, "ca-app-pub-3940256099942544/6300978111")]
    [InlineData(false, "inspector-banner")]
    public void Banner_is_requested_at_the_bottom_for_the_test_unit_or_the_inspector_id(bool isTest, string unit)
    {
        Add<AdManager>(("IsTest", isTest), ("bannerID", "inspector-banner"));
        Engine.Step(0.1f);
        var load = Assert.Single(Engine.Log, l => l.StartsWith("BannerView.LoadAd"));
        Assert.Equal($"BannerView.LoadAd: {unit} 320x50 at Bottom, extras [[is_designed_for_families, false]], " +
            "test devices [SIMULATOR, 0123456789ABCDEF0123456789ABCDEF], child-directed False", load);
    }

    [Fact]
    public void Intro_timeline_plays_when_the_manager_starts()
    {
        // The intro stays paused until the first frame runs the manager.
        var intro = Shown().AddComponent<PlayableDirector>();
        Add<GameManager>(("game1stTimeline", intro));
        Assert.Equal(PlayState.Paused, intro.state);
        Engine.Step(0.1f);
        Assert.Equal(PlayState.Playing, intro.state);
    }

    [Fact]
    public void Camera_is_portrait_after_start()
    {
        // The stub camera starts at 16:9, and after the first frame Screenres has set it to 0.75,
        // a 3:4 portrait.
        var go = Shown();
        var cam = go.AddComponent<Camera>();
        go.AddComponent<Screenres>();
        Engine.Step(0.1f);
        Assert.Equal(0.75f, cam.aspect);
    }

    [Fact]
    public void Settings_toggle_and_delayed_close()
    {
        GameObject on = Hidden(), off = Shown();
        var buttons = Add<Buttons>(("timeline1settingson", on), ("timeline2settingsoff", off));
        // settingson toggles: the first call shows the on timeline and hides the off one, and the
        // second call swaps them back.
        buttons.settingson();
        Assert.True(on.activeSelf);
        Assert.False(off.activeSelf);
        buttons.settingson();
        Assert.False(on.activeSelf);
        Assert.True(off.activeSelf);

        // After opening, the delayed close hides the on timeline between 0.4 and 0.6 s later and
        // shows the off one. The next settingson then opens again, so the toggle keeps in step
        // with the close.
        buttons.settingson();
        buttons.timelyn2ACtivateAfterDelay();
        Engine.Run(0.4f);
        Assert.True(on.activeSelf);
        Engine.Run(0.2f);
        Assert.False(on.activeSelf);
        Assert.True(off.activeSelf);
        buttons.settingson();
        Assert.True(on.activeSelf);
    }

    [Fact]
    public void Next_button_starts_the_knob_and_brings_hand2_after_two_seconds()
    {
        GameObject knob = Hidden(), hand1 = Shown(), hand2 = Hidden();
        var script = Add<ButtonsSCript>(("knobtimeline", knob), ("hand1", hand1), ("hand2", hand2));
        // startknowTimeline shows the knob timeline and hides hand1 at once, and hand2 follows
        // between 1.9 and 2.1 s later.
        script.startknowTimeline();
        Assert.True(knob.activeSelf);
        Assert.False(hand1.activeSelf);
        Engine.Run(1.9f);
        Assert.False(hand2.activeSelf);
        Engine.Run(0.2f);
        Assert.True(hand2.activeSelf);
    }

    [Fact]
    public void Sound_button_mutes_everything_and_the_icon_follows_the_volume()
    {
        var icon = Hidden();
        var button = Shown();
        var source = button.AddComponent<AudioSource>();
        var music = Engine.Add<musicPlayer>(button, ("musicOff", icon));
        Engine.Step(0.1f);
        // SoundOff flips AudioListener.volume between 0 and 1 and shows the off icon only while
        // the volume is muted.
        music.SoundOff();
        Assert.Equal(0, AudioListener.volume);
        Assert.True(icon.activeSelf);
        music.SoundOff();
        Assert.Equal(1, AudioListener.volume);
        Assert.False(icon.activeSelf);

        // A volume set from outside is picked up on the next frame, so the icon follows the volume
        // itself, not just the button.
        AudioListener.volume = 0;
        Engine.Step(0.1f);
        Assert.True(icon.activeSelf);
        AudioListener.volume = 1;
        Engine.Step(0.1f);
        Assert.False(icon.activeSelf);

        // HalfVolume sets the button's own AudioSource to 0.3 and leaves the listener volume at 1.
        music.HalfVolume();
        Assert.Equal(0.3f, source.volume);
        Assert.Equal(1, AudioListener.volume);
    }
}
