/*
 * Boots the game from saved-preference JSON and checks the start-up path: the welcome scene, then
 * the preload scene with its percent label, then the main scene with the saved coins loaded. It
 * also checks that the splash audio obeys the saved sound switch.
 */
using System.Text.RegularExpressions;
using Xunit;

public class BootTests
{
    [Fact]
    public void SplashThenPreloadThenMainSceneWithTheSavedData()
    {
        TestWorld.Boot("{ \"count_coin\": \"4321\" }");
        Assert.Contains("scene WelcomeScene", TestWorld.Do("show"));

        TestWorld.Do("wait 1.2");
        string preload = TestWorld.Do("show");
        Assert.Contains("scene PreloadScene", preload);
        // The pattern accepts a one- or two-digit percent from 1 to 99 right after the quote, so
        // both 0% and 100% fail here.
        Assert.Matches(new Regex("LabelPrecent  UILabel=\"[1-9][0-9]?%\""), preload);

        TestWorld.Do("wait 3");
        Assert.Contains("scene MainScene", TestWorld.Do("show"));
        Assert.Equal(4321, GameSettings.countCoin);
    }

    [Fact]
    public void SplashSoundFollowsTheSavedSoundSwitch()
    {
        TestWorld.Boot("{ \"sound_switch\": 0 }");
        Assert.False(UnityEngine.EngineHost.Roots[0].GetComponent<UnityEngine.AudioSource>().enabled);
    }
}
