/*
 * Walks the first-run guides: the main-screen guide, the two level-screen guides and the garage
 * guides. Each test boots with a second argument of true. Each guide ends by saving its own
 * guide_finished_simple flag, and a boot from those saved prefs shows that guide no more. Find and
 * Chat read objects below UIRoot, Chat taking the text of a guide assistant's chat label; the taps
 * go to Mask and ItemGuide objects.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GuideTests
{
    private const string MainGuide = "PanelRoot/ViewPrimary/BottomBar/ViewGuide";

    /// <summary>The object at a path below the main scene's UIRoot, or null.</summary>
    private static GameObject Find(string path)
    {
        Transform t = GameObject.FindGameObjectWithTag("UIRoot").transform.Find(path);
        return null == t ? null : t.gameObject;
    }

    private static string Chat(string guide)
    {
        return Find(guide + "/ItemAssistant/Chat/LabelChat").GetComponent<UILabel>().text;
    }

    [Fact]
    public void MainGuideWaitsHiddenForTheLevelGuidePointsAtRealButtonsAndSavesItsFlagSoItDoesNotShowAgain()
    {
        TestWorld.Boot(null, true);
        // Polls in 20 ms steps until an object tagged ViewGuide exists, because the guide comes up
        // some time after boot.
        while (null == GameObject.FindGameObjectWithTag("ViewGuide"))
        {
            TestWorld.Do("wait 0.02");
        }
        // The assistant types its line.
        TestWorld.Do("wait 0.25");
        Assert.Equal("#6", Chat(MainGuide));
        // While the line is still typing, no ItemGuide hint is shown.
        Assert.DoesNotContain("ItemGuide", TestWorld.Do("show"));
        // A tap on the mask shows the whole line and brings the step's next call forward.
        TestWorld.Do("tap UIRoot/" + MainGuide + "/Mask");
        Assert.Equal("#621", Chat(MainGuide));
        TestWorld.Do("wait 0.1");
        // The main screen's buttons rest; the hint over the level button passes the tap on.
        Assert.Null(Find("PanelRoot/ViewMain/ButtonLevel").GetComponent<UIEventListener>().onClick);
        TestWorld.Do("tap ItemGuide");
        Assert.True(Find("ViewLevel").activeSelf);
        // The level screen's guide runs alone; the main guide goes on once it has opened the first level.
        Assert.StartsWith("error", TestWorld.Do("tap Mask#1"));
        TestWorld.Do("tap Mask#0");
        TestWorld.Do("wait 1");
        TestWorld.Do("tap Mask");
        TestWorld.Do("wait 1");
        // There is still only one ViewGuide while the level guide finishes, so the main guide
        // stays out of the way.
        Assert.Single(GameObject.FindGameObjectsWithTag("ViewGuide"));
        TestWorld.Do("tap Mask");
        TestWorld.Do("wait 1");
        // Opening the first level's detail lets the main guide resume with its next line.
        Assert.NotNull(GameObject.FindGameObjectWithTag("ViewLevelDetail"));
        Assert.Equal("#622", Chat(MainGuide));
        TestWorld.Do("tap Mask");
        TestWorld.Do("tap ItemGuide");
        TestWorld.Do("wait 1");
        Assert.NotNull(GameObject.FindGameObjectWithTag("DialogArchive"));
        Assert.Equal("#624", Chat(MainGuide));
        // This last mask tap ends the main guide: both flags are saved and its object is gone.
        TestWorld.Do("tap UIRoot/" + MainGuide + "/Mask");
        Assert.Contains("\"guide_finished_simple_main\": 1", TestWorld.Saved());
        Assert.Contains("\"guide_finished_simple\": 1", TestWorld.Saved());
        Assert.Null(Find(MainGuide));

        // A boot from the saved prefs stands for a restart.
        TestWorld.Boot(TestWorld.Saved(), true);
        TestWorld.Do("wait 3");
        Assert.DoesNotContain("ViewGuide", TestWorld.Do("show"));
    }

    [Fact]
    public void SkipSavesTheFlagsRemovesTheGuideAndTheMainScreenTakesTapsAgain()
    {
        TestWorld.Boot(null, true);
        TestWorld.Do("wait 2");
        TestWorld.Do("tap BtnSkip");
        Assert.Contains("\"guide_finished_simple\": 1", TestWorld.Saved());
        TestWorld.Do("wait 0.1");
        Assert.DoesNotContain("ViewGuide", TestWorld.Do("show"));
        Assert.Contains("ViewTask", TestWorld.Do("tap BtnTask") + TestWorld.Do("show"));
    }

    [Fact]
    public void LevelGuidesPointAtTheFirstLevelThenAtTheSecondOnceItIsOpen()
    {
        // With the main guide marked done, the level guide is the first to run.
        TestWorld.Boot("{ \"guide_finished_simple_main\": 1 }", true);
        TestWorld.Do("wait 3");
        TestWorld.Do("tap ButtonLevel");
        TestWorld.Do("wait 1");
        Assert.Equal("#643", Chat("ViewLevel/ViewGuide"));
        TestWorld.Do("tap Mask");
        TestWorld.Do("wait 1");
        // The whole mask stands for the first level now.
        TestWorld.Do("tap Mask");
        TestWorld.Do("wait 0.2");
        Assert.NotNull(GameObject.FindGameObjectWithTag("ViewLevelDetail"));
        // Tapping through to the detail saves the level flag and removes the guide.
        Assert.Contains("\"guide_finished_simple_level\": 1", TestWorld.Saved());
        Assert.DoesNotContain("ViewGuide", TestWorld.Do("show"));

        // The second guide waits for the second level to take a tap.
        TestWorld.Boot(TestWorld.Saved(), true);
        // With the first guide done but level 1 still locked, the second guide does not show.
        TestWorld.Do("wait 3");
        TestWorld.Do("tap ButtonLevel");
        Assert.DoesNotContain("ViewGuide", TestWorld.Do("show"));
        // Saving level_locked_1 as -1 opens level 1. The second guide then points at it, and its
        // detail opens with index 1.
        TestWorld.Boot(TestWorld.Saved().Replace("{", "{ \"level_locked_1\": -1,"), true);
        TestWorld.Do("wait 3");
        TestWorld.Do("tap ButtonLevel");
        TestWorld.Do("wait 1");
        TestWorld.Do("tap ItemGuide");
        TestWorld.Do("wait 0.2");
        Assert.NotNull(GameObject.FindGameObjectWithTag("ViewLevelDetail"));
        Assert.Equal(1, GameSettings.indexLevelItem);
        Assert.Contains("\"guide_finished_simple_level2\": 1", TestWorld.Saved());
    }

    [Fact]
    public void CarGuideLeadsThroughEquipAndUpgradeAndSavesItsFlagAndTheEquipGuides()
    {
        // The main guide is marked done, so the garage's own guide runs.
        TestWorld.Boot("{ \"guide_finished_simple_main\": 1 }", true);
        TestWorld.Do("wait 3");
        TestWorld.Do("tap BtnCustom");
        const string car = "CarView/ViewCar/ViewGuide";
        const string equip = "CarView/ViewCar/ViewCarEquip/ViewGuide";
        TestWorld.Do("wait 1");
        Assert.Equal("#661", Chat(car));
        TestWorld.Do("tap UIRoot/" + car + "/Mask");
        TestWorld.Do("tap ItemGuide");
        Assert.True(Find("CarView/ViewCar/ViewCarEquip").activeSelf);
        // The equip view has its own guide.
        TestWorld.Do("wait 1");
        Assert.Equal("#671", Chat(equip));
        TestWorld.Do("tap UIRoot/" + equip + "/Mask");
        // The equip guide saves its own flag before the car guide goes on.
        Assert.Contains("\"guide_finished_simple_car_equip\": 1", TestWorld.Saved());
        TestWorld.Do("tap UIRoot/" + car + "/Mask");
        // The car guide waits over three seconds before its next mask tap, which opens the upgrade
        // view and saves the car flag.
        TestWorld.Do("wait 3.1");
        TestWorld.Do("tap UIRoot/" + car + "/Mask");
        Assert.True(Find("CarView/ViewCar/ViewCarUpgrade").activeSelf);
        Assert.Contains("\"guide_finished_simple_car\": 1", TestWorld.Saved());
        Assert.DoesNotContain("ViewGuide", TestWorld.Do("show"));
    }
}
