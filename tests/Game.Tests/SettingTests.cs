/*
 * Checks the music and control switches of the settings panel by tapping them after boot and
 * reading the knob state from "show" and the stored values from Saved().
 */
using System;
using System.IO;
using Xunit;

public class SettingTests
{
    [Fact]
    public void MusicSwitchSavesAtOnceStopsTheMusicAndStaysOffAfterARestart()
    {
        TestWorld.Boot();
        TestWorld.Do("wait 3");
        TestWorld.Do("tap ButtonFeature");
        Assert.Contains("  SwitchMusic\n    Knob\n    On\n", TestWorld.Do("show"));

        TestWorld.Do("tap SwitchMusic");
        // The value is saved before any wait, while the knob and the background music are checked
        // only after 0.5 seconds.
        Assert.Contains("\"music_switch\": 0", TestWorld.Saved());
        TestWorld.Do("wait 0.5");
        string show = TestWorld.Do("show");
        Assert.Contains("SoundBackground  AudioSource=False", show);
        Assert.Contains("  SwitchMusic\n    Knob\n    Off\n", show);
        TestWorld.Do("tap BtnBackSetting");
        TestWorld.Do("wait 0.1");
        Assert.DoesNotContain("ViewSetting", TestWorld.Do("show"));

        // Booting again from the saved text shows that the setting survives a restart.
        TestWorld.Boot(TestWorld.Saved());
        TestWorld.Do("wait 3");
        TestWorld.Do("tap ButtonFeature");
        show = TestWorld.Do("show");
        Assert.Contains("SoundBackground  AudioSource=False", show);
        Assert.Contains("  SwitchMusic\n    Knob\n    Off\n", show);
    }

    [Fact]
    public void WithoutAGravitySensorTheControlSwitchIsLockedOnKeys()
    {
        TestWorld.Boot("{ \"control_way\": 0 }");
        TestWorld.Do("wait 3");
        TestWorld.Do("tap ButtonFeature");
        TestWorld.Do("tap SwitchControl");
        TestWorld.Do("wait 0.5");
        // Boot stored control_way 0 and the switch was tapped, yet the knob reads On and 1 is
        // saved.
        Assert.Contains("  SwitchControl\n    Knob\n    On\n", TestWorld.Do("show"));
        Assert.Contains("\"control_way\": 1", TestWorld.Saved());
    }
}
