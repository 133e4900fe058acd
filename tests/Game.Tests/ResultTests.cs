/*
 * Checks the race result flow end to end by booting a TestWorld, racing the first level with a
 * scripted "race" command, then driving taps, waits and backs through TestWorld.Do. The screen is
 * read as text from "show" and the saved data as text from Saved(). Coin and diamond totals are
 * read straight from the static GameSettings fields, so each test calls Boot first to start from
 * its own saved data. With no argument the coin total starts at 10000, as the loss test asserts.
 * Panels and chest openings animate, so assertions made before a wait would see the old state.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ResultTests
{

    /// <summary>
    /// Returns the index-th child of the Beacon object under the UIRoot-tagged root, in hierarchy
    /// order. Transform enumerates its children only as a non-generic IEnumerable, hence the Cast,
    /// and ElementAt throws when the index passes the last chest.
    /// </summary>
    private static Transform Chest(int index)
    {
        Transform view = GameObject.FindGameObjectWithTag("UIRoot").transform;
        return view.Find("Beacon").Cast<Transform>().ElementAt(index);
    }

    [Fact]
    public void AWinCreditsTheRaceCoinsOnceAndEachChestItsRewardAndBackWaitsForEveryChest()
    {
        TestWorld.Boot();
        TestWorld.RaceTheFirstLevel("race 1 80 250");
        string result = TestWorld.Do("show");
        Assert.Contains("Title  UISprite=\"img_win_title\"", result);
        Assert.Contains("LabelRecord  UILabel=\"01:20.00\"", result);
        Assert.Contains("ItemPlayerResult\n        Rank  UILabel=\"1.\"\n        Car  UISprite=\"IconBrand01\"\n        Name  UILabel=\"#22\"", result);
        Assert.Contains("Rank  UILabel=\"4.\"", result);
        // The record of 80 seconds is saved as a plain number and shown above as 01:20.00.
        Assert.Contains("\"level_record_0\": 80", TestWorld.Saved());
        TestWorld.Do("tap BtnNext");
        Assert.Contains("scene track_1", TestWorld.Do("show"));
        Assert.DoesNotContain("ViewResultAfterWin", TestWorld.Do("show"));

        // The new result panel reveals three stars, the laps and the ranking rows, the player's marked,
        // and credits its benefits at once: first pass 500, three stars 300, time 5.
        TestWorld.Do("wait 4");
        string panel = TestWorld.Do("show");
        Assert.Contains("Star2", panel);
        // The player's row wraps its rank in NGUI colour markup while the other rows show plain
        // numbers, and the missing Row4 means only four racers are listed.
        Assert.Contains("Row0\n      Rank  UILabel=\"[FFFF00]1[-]\"", panel);
        Assert.Contains("Row3\n      Rank  UILabel=\"4\"", panel);
        Assert.DoesNotContain("Row4", panel);
        Assert.Contains("Lap1\n      Lap  UILabel=\"#93\"\n      Time  UILabel=\"00:40.00\"", panel);
        // The 10000 from boot plus 500, 300 and 5 gives 10805, so the race's own 250 coins are not
        // in yet.
        Assert.Equal(10805, GameSettings.countCoin);
        TestWorld.Do("tap BtnNext");
        TestWorld.Do("wait 4");
        // The 250 coins arrive only after BtnNext on the panel, giving 10805 + 250 = 11055, and no
        // later step adds them again.
        Assert.Equal(11055, GameSettings.countCoin);
        Assert.Contains("LabelCurrentCoin  UILabel=\"11055\"", TestWorld.Do("show"));

        int coins = 11055;
        // Each back in this loop still shows ViewResultAfterWin instead of leaving, so the result
        // screen stays until all three chests are open. The 0.6-second wait lets each opening
        // finish before ImgGet is checked.
        for (int i = 0; i < 3; i++)
        {
            TestWorld.Do("back");
            Assert.Contains("ViewResultAfterWin", TestWorld.Do("show"));
            TestWorld.Do("tap ItemResultAwardTreasure#" + i);
            TestWorld.Do("wait 0.6");
            Assert.True(Chest(i).Find("ImgGet").gameObject.activeSelf);
            if (Chest(i).Find("ImgTreasure").GetComponent<UISprite>().spriteName == "item_coin")
            {
                // A coin chest's label holds the amount after one leading character, which
                // Substring(1) drops, and chests of other kinds add nothing to the expected coins.
                coins += int.Parse(Chest(i).Find("LabelItemGet").GetComponent<UILabel>().text.Substring(1));
            }
        }
        Assert.Equal(coins, GameSettings.countCoin);

        // After the third chest, back leads to MainScene with the level list open. By then the
        // next level is unlocked, three medals are saved and the IDX4 task is complete.
        TestWorld.Do("back");
        TestWorld.Do("wait 0.1");
        string main = TestWorld.Do("show");
        Assert.Contains("scene MainScene", main);
        Assert.Contains("LabelCoin  UILabel=\"" + coins + "\"", main);
        Assert.True(GameObject.FindGameObjectWithTag("UIRoot").GetComponent<LevelView>().viewLevel.activeSelf);
        Assert.Contains("\"level_locked_1\": -1", TestWorld.Saved());
        Assert.Contains("\"level_medal_0\": 3", TestWorld.Saved());
        Assert.True(TaskInfoModel.GetTaskInfoById(TaskInfoData.IDX4).IsComplete);
    }

    [Fact]
    public void ChestsArePickedByWeightAndThePricedOneOpensOnlyOnceItsDiamondsArePaid()
    {
        int rich = 0;
        for (int i = 0; i < 2000; i++)
        {
            TreasureInfo info = TreasureInfoModel.GetTreasureInfo("T_1_COIN");
            Assert.Equal("T_1_COIN", info.TreasureID);
            rich += info.TreasureAmount == 2000 ? 1 : 0;
        }
        Assert.InRange(rich, 1100, 1300);

        TestWorld.Boot("{ \"count_diamond\": \"15\" }");
        TestWorld.RaceTheFirstLevel("race 3 80");
        TestWorld.Do("wait 2");
        TestWorld.Do("tap BtnNext");
        TestWorld.Do("wait 4");
        // Third place meets only the one-star goal: 100 coins for it, beside first pass 500 and time 5.
        Assert.Equal(10605, GameSettings.countCoin);
        // Unopened chest 1 has no ImgTreasure child.
        Assert.Null(Chest(1).Find("ImgTreasure"));
        Assert.Equal("10", Chest(3).Find("Price").GetComponent<UILabel>().text);
        TestWorld.Do("tap ItemResultAwardTreasure#3");
        TestWorld.Do("wait 0.6");
        // The beacon's own reward may be diamonds too.
        string opened = Chest(3).Find("ImgTreasure").GetComponent<UISprite>().spriteName;
        Assert.NotEqual("item_treasure_sp", opened);
        int diamonds = 5 + (opened == "item_diamond" ? int.Parse(Chest(3).Find("LabelItemGet").GetComponent<UILabel>().text.Substring(1)) : 0);
        // Opening the priced chest takes its 10 diamonds from the 15, leaving 5 plus any diamonds
        // it held, and tapping it again charges nothing.
        Assert.Equal(diamonds, GameSettings.countDiamond);
        TestWorld.Do("tap ItemResultAwardTreasure#3");
        Assert.Equal(diamonds, GameSettings.countDiamond);

        TestWorld.Boot("{ \"count_diamond\": \"5\" }");
        TestWorld.RaceTheFirstLevel("race 3 80");
        TestWorld.Do("wait 2");
        TestWorld.Do("tap BtnNext");
        TestWorld.Do("wait 4");
        TestWorld.Do("tap ItemResultAwardTreasure#3");
        // With only 5 diamonds the tap takes nothing and the chest keeps its closed sprite.
        Assert.Equal(5, GameSettings.countDiamond);
        Assert.Equal("item_treasure_sp", Chest(3).Find("ImgTreasure").GetComponent<UISprite>().spriteName);
    }

    [Fact]
    public void AFirstLossShowsItsGuideAndAdvisesTheNextCarWhoseButtonRunsTheRaceAgain()
    {
        TestWorld.Boot("{ \"guide_finished_one\": 1, \"guide_finished_simple_main\": 1, \"guide_finished_simple_level\": 1 }", true);
        TestWorld.RaceTheFirstLevel("race 4 200");
        TestWorld.Do("wait 3");
        string advice = TestWorld.Do("show");
        Assert.Contains("LabelChat  UILabel=\"#771\"", advice);
        Assert.Contains("Losing  UILabel=\"#120\"", advice);
        // Three seconds after the loss the guide is showing and the try-again button is not there
        // yet.
        Assert.DoesNotContain("BtnTryAgain", advice);
        TestWorld.Do("tap Mask");
        Assert.Contains("\"guide_finished_simple_result\": 1", TestWorld.Saved());
        TestWorld.Do("tap BtnQuit");
        TestWorld.Do("wait 0.1");
        Assert.Equal(1, CarView.OnePlayerMode);
        Assert.DoesNotContain("NewViewResult", TestWorld.Do("show"));
        Assert.NotNull(RaceManager.instance);
    }

    [Fact]
    public void ALossCreditsNothingAndItsButtonsWaitForTheAnimation()
    {
        TestWorld.Boot();
        TestWorld.RaceTheFirstLevel("race 4 200 30");
        string result = TestWorld.Do("show");
        Assert.Contains("Title  UISprite=\"img_lose_title\"", result);
        Assert.DoesNotContain("BtnNext", result);
        Assert.DoesNotContain("RecordMark", result);
        TestWorld.Do("tap BtnBack");
        Assert.Contains("scene track_1", TestWorld.Do("show"));

        TestWorld.Do("wait 2");
        TestWorld.Do("back");
        TestWorld.Do("wait 0.1");
        Assert.Contains("scene MainScene", TestWorld.Do("show"));
        Assert.True(GameObject.FindGameObjectWithTag("UIRoot").GetComponent<LevelView>().viewLevel.activeSelf);
        // The loss leaves coins at the boot value of 10000 even though the race command gave a
        // third number, and it saves no record, medal or unlock.
        Assert.Equal(10000, GameSettings.countCoin);
        Assert.DoesNotContain("level_record_0", TestWorld.Saved());
        Assert.DoesNotContain("level_medal_0", TestWorld.Saved());
        Assert.DoesNotContain("level_locked_1", TestWorld.Saved());
    }
}
