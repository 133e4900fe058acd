/*
 * Drives the activity hub end to end through TestWorld commands (tap, back, wait, show) and checks
 * the shown tree text, the coin and diamond balances, the saved prefs and the hub's page offset.
 * Each test boots from a prefs JSON string and often boots again from TestWorld.Saved() to check
 * what a restart keeps. PageX is how tests check which tab page is showing: the asserted offsets
 * step by -1920 per tab (0, -1920, -3840, -5760, -7680). Device.Billing.PaidForTests is static,
 * and nothing in this class sets it back to false once a test sets it.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ActivityTests
{

    /// <summary>
    /// Starts the main scene; the reward table reads its saved state once per process, so a fresh
    /// start reads it again.
    /// </summary>
    private static void Boot(string prefsJson)
    {
        TestWorld.Boot(prefsJson);
        foreach (ConsumptionBenefit benefit in ConsumptionBenefitData.CONSUMPTION)
        {
            // Writes the private field obtained on each benefit as true only when prefs hold 1
            // under "ConsumptionBenefit" plus its Id. If that field is renamed, GetField returns
            // null and SetValue throws.
            typeof(ConsumptionBenefit).GetField("obtained", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(benefit, PlayerPrefs.GetInt("ConsumptionBenefit" + benefit.Id, 0) == 1);
        }
        TestWorld.Do("wait 3");
    }

    private static float PageX()
    {
        // Throws NullReferenceException when no hub is active, because FindGameObjectWithTag
        // returns null when nothing active has that tag.
        return GameObject.FindGameObjectWithTag("ViewActivity").GetComponent<ActivityView>().childCenter.transform.localPosition.x;
    }

    [Fact]
    public void TheHubOpensOnTheAskedPageWhereARewardIsObtainedOnceAndBackShowsTheLevelsWithTheNewBalance()
    {
        Boot("{}");
        TestWorld.Do("tap ButtonLevel");
        TestWorld.Do("tap ButtonAnimate");
        Assert.Equal(0f, PageX());
        TestWorld.Do("back");
        TestWorld.Do("wait 0.1");
        // The stub's tag search skips inactive objects, so this passes whether back destroyed the
        // hub or only hid it.
        Assert.Null(GameObject.FindGameObjectWithTag("ViewActivity"));

        // Opens the hub straight on CONSUMPTION_BENEFIT, which is why the page sits at -3840 and
        // that tab's toggle is on, not at 0 as when opened from the button.
        ActivityController.Create(GameObject.FindGameObjectWithTag("UIRoot").GetComponent<CommonController>(), (int)ActivityController.ActivityEnum.CONSUMPTION_BENEFIT, null);
        Assert.Equal(-3840f, PageX());
        Assert.Contains("TabConsumptionBenefit  UIToggle=True", TestWorld.Do("show"));
        TestWorld.Do("tap ItemConsumptionBenefit#0");
        // The repeat tap on item 0 checks that a reward is given once; the balances asserted below
        // are the total of all three taps.
        TestWorld.Do("tap ItemConsumptionBenefit#0");
        TestWorld.Do("tap ItemConsumptionBenefit#1");
        string hub = TestWorld.Do("show");
        Assert.Equal(-3840f, PageX());
        Assert.Contains("LabelDiamond  UILabel=\"20\"", hub);
        Assert.Contains("LabelCoin  UILabel=\"15000\"", hub);
        // The obtained flag is saved as the int 1, which is the value Boot compares against when
        // it reloads.
        Assert.Contains("\"ConsumptionBenefit0\": 1", TestWorld.Saved());

        Boot(TestWorld.Saved());
        TestWorld.Do("tap ButtonLevel");
        TestWorld.Do("tap ButtonAnimate");
        // After the restart, item 0 shows Obtained. The later total of 70 diamonds is the kept 20
        // plus whatever the taps on items 0 and 2 add.
        Assert.Contains("Obtained", TestWorld.Do("show"));
        TestWorld.Do("tap ItemConsumptionBenefit#0");
        TestWorld.Do("tap ItemConsumptionBenefit#2");
        TestWorld.Do("tap UIRoot/ViewActivity/BtnBack");
        TestWorld.Do("wait 0.2");
        string closed = TestWorld.Do("show");
        Assert.DoesNotContain("ViewActivity", closed);
        Assert.Contains("ViewLevel", closed);
        Assert.Contains("LabelDiamond  UILabel=\"70\"", closed);
    }

    [Fact]
    public void TheDailyBenefitIsLockedUntilItsUnlockDateThenGivesItsCoinsAndDiamondsOnceADay()
    {
        Boot("{}");
        TestWorld.Do("tap ButtonAnimate");
        TestWorld.Do("tap TabDailyBenefit");
        Assert.Equal(-5760f, PageX());
        // While locked, the page shows its Desc child, and tapping item 0 leaves coins at the
        // starting 10000.
        Assert.Contains("ViewDailyBenefit\n          Desc", TestWorld.Do("show"));
        TestWorld.Do("tap ItemDailyBenefit#0");
        Assert.Equal(10000, GameSettings.countCoin);

        // An unlock time two days back makes the daily items usable in this boot.
        Boot("{ \"TagDailyBenefitUnlockTime\": \"" + DateTime.Now.Date.AddDays(-2) + "\" }");
        TestWorld.Do("tap ButtonAnimate");
        TestWorld.Do("tap TabDailyBenefit");
        TestWorld.Do("tap ItemDailyBenefit#0");
        TestWorld.Do("tap ItemDailyBenefit#2");
        // The second tap on item 2 must add nothing. 11000 coins and 20 diamonds are the total
        // from item 0 and one claim of item 2.
        TestWorld.Do("tap ItemDailyBenefit#2");
        string hub = TestWorld.Do("show");
        Assert.DoesNotContain("ViewDailyBenefit\n          Desc", hub);
        Assert.Contains("LabelCoin  UILabel=\"11000\"", hub);
        Assert.Contains("LabelDiamond  UILabel=\"20\"", hub);
        Assert.Equal(-5760f, PageX());

        Boot(TestWorld.Saved());
        TestWorld.Do("tap ButtonAnimate");
        // A restart on the same day still refuses item 2, so both balances stay unchanged.
        TestWorld.Do("tap ItemDailyBenefit#2");
        Assert.Equal(11000, GameSettings.countCoin);
        Assert.Equal(20, GameSettings.countDiamond);
    }

    [Fact]
    public void ATeamBonusTierTakesItsDiamondsForItsCoinsAndCountsTheDayWhichANewDayResets()
    {
        ShopInfo[] tiers = ShopInfoManager.GetShopInfoByShopType("SHOP_COIN").ToArray();
        // Starting with tier 0's price plus one leaves exactly 1 diamond after one buy. For
        // example, a price of 50 gives 51 at the start, and 1 is left after the buy.
        Boot("{ \"count_diamond\": \"" + (tiers[0].buyInfo.Price + 1) + "\" }");
        TestWorld.Do("tap ButtonAnimate");
        TestWorld.Do("tap TabTeamBonus");
        TestWorld.Do("tap ItemTeamBonus");
        string hub = TestWorld.Do("show");
        Assert.Contains("LabelDiamond  UILabel=\"1\"", hub);
        Assert.Contains("LabelCoin  UILabel=\"" + (10000 + tiers[0].buyInfo.CountPerTicket) + "\"", hub);
        Assert.Contains("BuyCount  UILabel=\"1\"", hub);
        Assert.Contains("PriceDiamond  UILabel=\"" + tiers[1].buyInfo.Price + "\"", hub);
        Assert.Equal(-1920f, PageX());

        // With 1 diamond left, this tap changes neither the balance nor the saved count of 1.
        TestWorld.Do("tap ItemTeamBonus");
        Assert.Equal(1, GameSettings.countDiamond);
        Assert.Contains("\"TagTeamBonusBuyCountToday\": 1", TestWorld.Saved());

        // A date of yesterday resets the count even though it is saved at tiers.Length. The tap
        // then buys tier 0 again, and the balance falls back to 1.
        Boot("{ \"count_diamond\": \"" + (tiers[0].buyInfo.Price + 1) + "\", \"TagTeamBonus\": \"" + DateTime.Now.Date.AddDays(-1) + "\", \"TagTeamBonusBuyCountToday\": " + tiers.Length + " }");
        TestWorld.Do("tap ButtonAnimate");
        Assert.Contains("BuyCount  UILabel=\"0\"", TestWorld.Do("show"));
        TestWorld.Do("tap ItemTeamBonus");
        Assert.Equal(1, GameSettings.countDiamond);

        // With the count at tiers.Length and no saved date, even 100000 diamonds buy nothing. The
        // text after the first ItemTeamBonus then has no BtnBuy line; if ItemTeamBonus is missing
        // from the text, Split gives one part and [1] throws.
        Boot("{ \"count_diamond\": \"100000\", \"TagTeamBonusBuyCountToday\": " + tiers.Length + " }");
        TestWorld.Do("tap ButtonAnimate");
        TestWorld.Do("tap ItemTeamBonus");
        Assert.Equal(100000, GameSettings.countDiamond);
        Assert.DoesNotContain("\n          BtnBuy\n", TestWorld.Do("show").Split("ItemTeamBonus")[1]);
    }

    [Fact]
    public void TheLimitPagesBuyThroughThePaymentPathUnpaidAndAPaidLimitPresentUnlocksTheDailyBenefit()
    {
        Boot("{}");
        TestWorld.Do("tap ButtonAnimate");
        TestWorld.Do("tap UIRoot/ViewActivity/Pages/PageLimitDouble/ItemLimitDouble/BtnBuy");
        // Limit pages buy through the payment path, which first shows DialogLoading.
        Assert.Contains("DialogLoading", TestWorld.Do("show"));
        TestWorld.Do("tap TabLimitPresent");
        TestWorld.Do("tap ItemLimitPresent");
        TestWorld.Do("wait 1");
        // With payment unpaid, after the wait the loading dialog is gone, a toast shows "1", coins
        // stay at 10000 and the daily benefit stays locked.
        string unpaid = TestWorld.Do("show");
        Assert.DoesNotContain("DialogLoading", unpaid);
        Assert.Contains("Toast  UILabel=\"1\"", unpaid);
        Assert.Equal(-7680f, PageX());
        Assert.Equal(10000, GameSettings.countCoin);
        Assert.False(ConsumptionManager.IsDailyBenefitUnlocked());

        Device.Billing.PaidForTests = true;
        TestWorld.Do("tap ItemLimitPresent");
        TestWorld.Do("wait 1");
        // The paid present is expected to credit CountPerTicket of the first ShopInfoData item and
        // to save today's date as the daily benefit unlock time.
        BuyInfo pack = ShopInfoData.Items[0].buyInfo;
        Assert.Contains("LabelCoin  UILabel=\"" + (10000 + pack.CountPerTicket) + "\"", TestWorld.Do("show"));
        Assert.Contains("\"TagDailyBenefitUnlockTime\": \"" + DateTime.Now.Date + "\"", TestWorld.Saved());
        Assert.Equal(-7680f, PageX());
    }
}
