/*
 * Checks the main screen against saved prefs: the balances, name and avatar shown, the name
 * drawer's filter and saves, and the background music following music_switch. The saved prefs are
 * also read straight from the file named by PLAYERPREFS_FILE, so the check covers what was
 * actually written.
 */
using System;
using System.IO;
using Xunit;

public class MainScreenTests
{
    [Fact]
    public void MainScreenShowsTheSavedBalancesNameAndAvatar()
    {
        TestWorld.Boot("{ \"count_coin\": \"12345\", \"count_diamond\": \"77\", \"hero_name\": \"Ann\", \"avatar_index\": 3 }");
        TestWorld.Do("wait 3");
        string show = TestWorld.Do("show");
        Assert.Contains("LabelCoin  UILabel=\"12345\"", show);
        Assert.Contains("LabelDiamond  UILabel=\"77\"", show);
        Assert.Contains("LabelName  UILabel=\"Ann\"", show);
        Assert.Contains("SpriteAvatar  UISprite=\"Avatar_3\"", show);
        Assert.Contains("InputName  UIInput=\"Ann\"", show);
    }

    [Fact]
    public void DrawerRefusesABannedNameAndSavesThePickedAvatarAndName()
    {
        TestWorld.Boot("{ \"hero_name\": \"Ann\" }");
        TestWorld.Do("wait 3");
        // A name the filter refuses leaves the input showing the old name.
        TestWorld.Do("type InputName 习近平");
        Assert.Contains("InputName  UIInput=\"Ann\"", TestWorld.Do("show"));

        TestWorld.Do("tap ItemAvatar7");
        TestWorld.Do("type InputName Bob");
        string saved = File.ReadAllText(Environment.GetEnvironmentVariable("PLAYERPREFS_FILE"));
        Assert.Contains("\"hero_name\": \"Bob\"", saved);
        Assert.Contains("\"avatar_index\": 7", saved);
        Assert.Contains("LabelName  UILabel=\"Bob\"", TestWorld.Do("show"));
    }

    [Fact]
    public void BackgroundMusicPlaysOrStopsAsTheMusicSettingSays()
    {
        // Setting 1 must leave the music playing, and setting 0 must leave it stopped.
        foreach (int music in new[] { 1, 0 })
        {
            TestWorld.Boot("{ \"music_switch\": " + music + " }");
            TestWorld.Do("wait 3");
            UnityEngine.GameObject player = UnityEngine.GameObject.FindGameObjectWithTag("SoundBackground");
            Assert.Equal(music == 1, player.audio.isPlaying);
        }
    }
}
