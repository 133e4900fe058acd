/*
 * Covers the offers reached from the main screen: the first-purchase offer, the top-up that a
 * remote switch opens at start, the value pack from the race results and the timed test-drive
 * pack. Buys stay unpaid until Device.Billing.PaidForTests is set, so each test shows that an
 * unpaid buy credits nothing before a paid one does. TestDrive writes the test-drive state as
 * prefs JSON, and SecondsLeft reads the countdown back from the tip label.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class GiftTests
{

    /// <summary>
    /// A saved test drive of the car 0 that started the given seconds ago (seconds since tick 0, as
    /// GameSettings.UseTestChance writes it).
    /// </summary>
    private static string TestDrive(double secondsAgo, string more = "")
    {
        // TimeSpan over DateTime ticks gives seconds since tick 0. Subtracting 1800 dates the
        // start half an hour back, and a negative argument dates it in the future.
        double start = new TimeSpan(DateTime.Now.Ticks).TotalSeconds - secondsAgo;
        // The invariant culture keeps a dot as the decimal mark inside the JSON. Any extra keys in
        // more are spliced in before the closing brace, so they must begin with a comma.
        return "{ \"test_car_id\": 0, \"has_test_chance\": -1, \"test_drive_gift_time\": \"" + start.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\"" + more + " }";
    }

    private static int SecondsLeft(string shown)
    {
        // Turns the h:m:s after the tip text into seconds: 1:29:40 gives 3600 + 1740 + 40 = 5380.
        // A missing match fails with the whole dump as the message.
        Match tip = Regex.Match(shown, "LabelTip  UILabel=\"#52002 (\\d+):(\\d+):(\\d+)\"");
        Assert.True(tip.Success, shown);
        return int.Parse(tip.Groups[1].Value) * 3600 + int.Parse(tip.Groups[2].Value) * 60 + int.Parse(tip.Groups[3].Value);
    }

    [Fact]
    public void FirstPurchaseOfferBuysUnpaidCancelClosesItAndOnceBoughtTheButtonOpensTheTopUp()
    {
        TestWorld.Boot("{ \"is_charged\": 1 }");
        TestWorld.Do("wait 3");
        TestWorld.Do("tap BtnCharge");
        Assert.Contains("ViewFirstConsumption", TestWorld.Do("show"));

        // Unpaid, the offer stays open, no TagFirstConsumption is saved and the coins stay at
        // 10000.
        TestWorld.Do("tap BtnConsumption");
        TestWorld.Do("wait 1");
        Assert.Contains("ViewFirstConsumption", TestWorld.Do("show"));
        Assert.DoesNotContain("TagFirstConsumption", TestWorld.Saved());
        Assert.Equal(10000, GameSettings.countCoin);

        TestWorld.Do("tap BtnCancel");
        TestWorld.Do("wait 0.5");
        Assert.DoesNotContain("ViewFirstConsumption", TestWorld.Do("show"));

        Device.Billing.PaidForTests = true;
        TestWorld.Do("tap BtnCharge");
        TestWorld.Do("tap BtnConsumption");
        TestWorld.Do("wait 1");
        Assert.DoesNotContain("ViewFirstConsumption", TestWorld.Do("show"));
        // After the paid buy, the charge button's background is this green and a tap opens the
        // coin goods instead of the offer.
        Assert.Equal(new Color(0, 0.8f, 0), GameObject.FindGameObjectWithTag("UIRoot").transform.Find("PanelRoot/ViewPrimary/BottomBar/BtnCharge").GetComponent<IconButtonWidget>().background.color);
        TestWorld.Do("tap BtnCharge");
        string shown = TestWorld.Do("show");
        Assert.DoesNotContain("ViewFirstConsumption", shown);
        Assert.Contains("ItemNewStoreGoodsCoin", shown);
    }

    [Fact]
    public void WithTheRemoteGiftSwitchOnTheStartOpensTheTopUpUnlessTheFirstPayGiftCanBeReceived()
    {
        // Reaches Device's private static answers table by reflection and makes getConfigParams
        // answer "on". The finally puts the old answer back, so later tests see the usual one.
        Dictionary<string, Func<object[], object>> answers = (Dictionary<string, Func<object[], object>>)typeof(Device).GetField("answers", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        Func<object[], object> config = answers["StatBridge.getConfigParams"];
        answers["StatBridge.getConfigParams"] = args => "on";
        try
        {
            TestWorld.Boot();
            TestWorld.Do("wait 3");
            // Without is_charged the coin store opens by itself, but with is_charged at 1 it does
            // not.
            Assert.Contains("ItemNewStoreGoodsCoin", TestWorld.Do("show"));
            TestWorld.Boot("{ \"is_charged\": 1 }");
            TestWorld.Do("wait 3");
            Assert.DoesNotContain("ItemNewStoreGoodsCoin", TestWorld.Do("show"));
        }
        finally
        {
            answers["StatBridge.getConfigParams"] = config;
        }
    }

    [Fact]
    public void TheResultsStarOpensTheValuePackWhoseBuyGoesUnpaidInTheRaceScene()
    {
        TestWorld.Boot();
        TestWorld.RaceTheFirstLevel("race 1 80");
        TestWorld.Do("wait 4");
        int coins = GameSettings.countCoin;
        TestWorld.Do("tap BtnStar");
        TestWorld.Do("tap BtnBuy");
        // The loading dialog stands until the answer. Then the unpaid buy shows toast 1, the coins
        // are unchanged and back closes the pack.
        Assert.Contains("DialogLoading", TestWorld.Do("show"));
        TestWorld.Do("wait 1");
        string shown = TestWorld.Do("show");
        Assert.DoesNotContain("DialogLoading", shown);
        Assert.Contains("Toast  UILabel=\"1\"", shown);
        Assert.Equal(coins, GameSettings.countCoin);
        TestWorld.Do("back");
        TestWorld.Do("wait 0.3");
        Assert.DoesNotContain("ViewGift", TestWorld.Do("show"));
    }

    [Fact]
    public void TestDrivePackCountsDownTheTwoHoursFromTheSavedStartAndOnlyAPaidBuyGetsIt()
    {
        TestWorld.Boot(TestDrive(1800));
        TestWorld.Do("wait 3");
        TestWorld.Do("tap BtnTestDrive");
        string pack = TestWorld.Do("show");
        Assert.Contains("Icon  UISprite=\"item_CAR_0\"", pack);
        Assert.Contains("LabelPrice  UILabel=\"600\"", pack);
        // 1800 s into the two-hour window leaves 5400 s, and the range allows for the start-up
        // waits. Two seconds later the count has dropped by 1 to 3.
        int left = SecondsLeft(pack);
        Assert.InRange(left, 5300, 5400);
        TestWorld.Do("wait 2");
        Assert.InRange(SecondsLeft(TestWorld.Do("show")), left - 3, left - 1);

        TestWorld.Do("tap BtnBuy");
        TestWorld.Do("wait 1");
        Assert.Contains("Toast  UILabel=\"1\"", TestWorld.Do("show"));
        // Unpaid, the buy shows toast 1 and saves no gift_got_0.
        Assert.DoesNotContain("gift_got_0", TestWorld.Saved());

        Device.Billing.PaidForTests = true;
        TestWorld.Do("tap BtnBuy");
        TestWorld.Do("wait 1");
        // Paid, gift_got_0 is saved; once the pack closes, its button has gone from the main
        // screen.
        Assert.Contains("\"gift_got_0\": 1", TestWorld.Saved());
        TestWorld.Do("tap BtnClose");
        TestWorld.Do("wait 0.5");
        string closed = TestWorld.Do("show");
        Assert.DoesNotContain("ViewGift", closed);
        Assert.DoesNotContain("BtnTestDrive", closed);
    }

    [Fact]
    public void TestDriveButtonHidesWhenTheTwoHoursAreOverTheClockIsBeforeTheStartOrThePackIsGot()
    {
        // Three saved states: a start three hours ago, past the two hours; a start 600 s in the
        // future; and a pack already got.
        foreach (string prefs in new[] { TestDrive(3 * 3600), TestDrive(-600), TestDrive(1800, ", \"gift_got_0\": 1") })
        {
            TestWorld.Boot(prefs);
            TestWorld.Do("wait 3");
            Assert.DoesNotContain("BtnTestDrive", TestWorld.Do("show"));
        }
    }
}
