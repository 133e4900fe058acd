/*
 * Follows a level from the grid to its detail, the loading scene and the race. It also checks the
 * grid's cells and the two ways the loading scene can start. Cell reaches a cell through
 * LevelView.GetItemLevelWidget with 0 as the first argument, so tests read locks, medals and the
 * new-unlock flash straight off the cell objects. Race results are read by capturing what the game
 * prints to the console during a race command.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class LevelTests
{
    private static ItemLevelWidget Cell(int index)
    {
        return GameObject.FindGameObjectWithTag("UIRoot").GetComponent<LevelView>().GetItemLevelWidget(0, index);
    }

    [Fact]
    public void LevelToDetailToLoadingToRaceAndItsEnd()
    {
        TestWorld.Boot();
        TestWorld.Do("wait 3");
        TestWorld.Do("tap ButtonLevel");
        TestWorld.Do("tap ItemLevel0");
        TestWorld.Do("wait 0.2");
        string detail = TestWorld.Do("show");
        Assert.Contains("LabelFirstPass  UILabel=\"+500\"", detail);
        // The rank-1 goal shows three stars and the most coins.
        Assert.Contains("Goal0\n      Condition  UILabel=\"#16\"\n      Stars\n        Star0  UISprite=\"Star\"\n        Star1  UISprite=\"Star\"\n        Star2  UISprite=\"Star\"\n      Reward  UILabel=\"+300\"", detail);
        // Opening a level saves its index as index_level_item.
        Assert.Contains("\"index_level_item\": 0", TestWorld.Saved());

        TestWorld.Do("tap BtnStart");
        TestWorld.Do("wait 0.3");
        string loading = TestWorld.Do("show");
        Assert.Contains("scene LoadingScene", loading);
        Assert.Contains("TrackIcon  UISprite=\"track_1\"", loading);
        // The loading tip is one of three keys, #260 to #262.
        Assert.Matches("Tip  UILabel=\"#26[0-2]\"", loading);

        TestWorld.Do("tap Mask");
        TestWorld.Do("wait 1.4");
        Assert.Contains("scene track_1", TestWorld.Do("show"));

        // The results go to the console, so output is captured and Console.Out is put back even if
        // the command throws.
        TextWriter console = Console.Out;
        StringWriter printed = new StringWriter();
        Console.SetOut(printed);
        try { TestWorld.Do("race 2 95.5"); }
        finally { Console.SetOut(console); }
        // Line endings are normalised so the \n match holds on any platform. The player's 95.5 s
        // prints as 01:35.50, and the leader is one second ahead.
        Assert.Contains("[race] 1. #24001  #255  01:34.50\n", printed.ToString().Replace("\r", ""));
        Assert.Contains("[race] 2. #22  #255  01:35.50  (player)", printed.ToString());
        Assert.Contains("[race] 4. ", printed.ToString());
    }

    [Fact]
    public void CellsShowLockMedalsAndFlashOnceAndOnlyOpenLevelsTakeTaps()
    {
        // With level_medal_0 at 2, Medal1 shows Got while Medal2 shows only Empty.
        TestWorld.Boot("{ \"level_medal_0\": 2 }");
        TestWorld.Do("wait 3");
        TestWorld.Do("tap ButtonLevel");
        TestWorld.Do("wait 0.1");
        Transform open = Cell(0).transform;
        Assert.Null(open.Find("Lock"));
        Assert.True(open.Find("Medals/Medal1/Got").gameObject.activeSelf);
        Assert.True(open.Find("Medals/Medal2/Empty").gameObject.activeSelf);
        Assert.Null(open.Find("Medals/Medal2/Got"));
        // The UITexture is the new-unlock flash. After a second it is gone and level_new_unlock_0
        // is saved as -1, so the flash plays once.
        Assert.NotNull(open.Find("UITexture"));
        TestWorld.Do("wait 1");
        Assert.Null(open.Find("UITexture"));
        Assert.Contains("\"level_new_unlock_0\": -1", TestWorld.Saved());

        // Cell 1 is locked and cell 2 has no Label; a tap on either opens no detail.
        Assert.NotNull(Cell(1).transform.Find("Lock"));
        Assert.Null(Cell(2).transform.Find("Label"));
        TestWorld.Do("tap ItemLevel1");
        TestWorld.Do("tap ItemLevel2");
        TestWorld.Do("wait 0.2");
        Assert.Null(GameObject.FindGameObjectWithTag("ViewLevelDetail"));

        // Level 1 is open and the flash is already seen, so cell 1 has no lock and no medals and
        // its detail opens.
        TestWorld.Boot("{ \"level_locked_1\": -1, \"level_new_unlock_0\": -1 }");
        TestWorld.Do("wait 3");
        TestWorld.Do("tap ButtonLevel");
        Assert.Null(Cell(0).transform.Find("UITexture"));
        Assert.Null(Cell(1).transform.Find("Lock"));
        Assert.Null(Cell(1).transform.Find("Medals"));
        TestWorld.Do("tap ItemLevel1");
        TestWorld.Do("wait 0.2");
        Assert.Contains("LabelFirstPass  UILabel=\"+600\"", TestWorld.Do("show"));
    }

    [Fact]
    public void LoadingStartsOnATapOnceLoadedOrWhenTheCountdownEnds()
    {
        // Runs once started by a tap and once started by the countdown.
        foreach (bool tap in new[] { true, false })
        {
            TestWorld.Boot();
            TestWorld.Do("wait 3");
            TestWorld.Do("tap ButtonLevel");
            TestWorld.Do("tap ItemLevel0");
            TestWorld.Do("wait 0.2");
            TestWorld.Do("tap BtnStart");
            // A tap before the scene has loaded does nothing.
            TestWorld.Do("tap Mask");
            TestWorld.Do("wait 0.1");
            // While loading, the label shows a percent from 10 to 80.
            Assert.Matches("Continue  UILabel=\"LOADING... [1-8]0%\"", TestWorld.Do("show"));
            TestWorld.Do("wait 0.2");
            if (tap)
            {
                TestWorld.Do("tap Mask");
                TestWorld.Do("wait 1.3");
                Assert.Contains("scene LoadingScene", TestWorld.Do("show"));
                TestWorld.Do("wait 0.1");
            }
            else
            {
                // With no tap, the countdown reaches 0 after about ten seconds and the track loads
                // 1.5 s later.
                TestWorld.Do("wait 9.9");
                Assert.Contains("Continue  UILabel=\"#71 (0)\"", TestWorld.Do("show"));
                TestWorld.Do("wait 1.5");
            }
            Assert.Contains("scene track_1", TestWorld.Do("show"));
            // Either way, the first level's config holds 2 laps.
            Assert.Equal(2, RaceManager.levelConfig.LapCount);
        }
    }
}
