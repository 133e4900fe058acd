/*
 * Checks store top-ups against the billing stub. With PaidForTests unset, a buy shows the loading
 * dialog, then the failure toast, logs a pay-fail event and credits nothing. With it set, goods
 * are credited and is_charged is saved. Printed captures the console during one command to read
 * those analytics lines, and ChargeColor reads the charge button's background, which differs after
 * a failed and after a paid first charge.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class PaymentTests
{

    private static Color ChargeColor()
    {
        return GameObject.FindGameObjectWithTag("UIRoot").GetComponent<CommonController>().primaryView.btnCharge.background.color;
    }

    /// <summary>Runs a command and returns what the game printed meanwhile.</summary>
    private static string Printed(string command)
    {
        TextWriter console = Console.Out;
        StringWriter printed = new StringWriter();
        Console.SetOut(printed);
        try { TestWorld.Do(command); }
        finally { Console.SetOut(console); }
        return printed.ToString();
    }

    [Fact]
    public void AnUnpaidTopUpShowsTheLoadingDialogUntilTheAnswerThenTheFailureAndCreditsNothing()
    {
        TestWorld.Boot();
        TestWorld.Do("wait 3");
        TestWorld.Do("tap BtnCharge");
        string store = TestWorld.Do("show");
        Assert.Contains("TabCoin  UIToggle=True", store);
        Assert.Contains("LabelValue  UILabel=\"x60000\"", store);
        Assert.Contains("LabelValue  UILabel=\"x150\"", store);
        TestWorld.Do("tap TabItem");
        Assert.Contains("    Loading\n", TestWorld.Do("show"));
        TestWorld.Do("tap TabCoin");

        // The first buy opens the loading dialog, which absorbs the second tap and the back key,
        // so only pack 0's failure is logged.
        TestWorld.Do("tap ItemNewStoreGoodsCoin#0");
        Assert.Contains("DialogLoading", TestWorld.Do("show"));
        TestWorld.Do("tap ItemNewStoreGoodsCoin#1");
        TestWorld.Do("back");
        string answer = Printed("wait 1");
        Assert.Contains("[analytics] onEvent(Pay, Alipay_PayFail_0)", answer);
        Assert.DoesNotContain("PayFail_1", answer);
        string shown = TestWorld.Do("show");
        Assert.DoesNotContain("DialogLoading", shown);
        Assert.Contains("Toast  UILabel=\"1\"", shown);
        // Coins stay at the starting 10000 and isCharged at -1.
        Assert.Contains("LabelCoin  UILabel=\"10000\"", shown);
        Assert.Equal(10000, GameSettings.countCoin);
        Assert.Equal(-1, GameSettings.isCharged);

        TestWorld.Do("tap BtnBack");
        TestWorld.Do("wait 0.2");
        Assert.DoesNotContain("ViewNewStore", TestWorld.Do("show"));
        Assert.Equal(new Color(0, 0.8f, 0), ChargeColor());
    }

    [Fact]
    public void APaidTopUpCreditsThePackMarksTheFirstChargeAndTheChargeButtonShowsTheFirstPayGift()
    {
        TestWorld.Boot();
        Device.Billing.PaidForTests = true;
        TestWorld.Do("wait 3");
        TestWorld.Do("tap BtnCharge");
        TestWorld.Do("tap TabItem");
        TestWorld.Do("tap ItemNewStoreGoodsN2O#0");
        string answer = Printed("wait 1");
        Assert.Contains("[analytics] onEvent(FirstPay, ", answer);
        // The N2O pack brings the count to 35. Coin pack 0 then takes 10000 to 70000, which is the
        // x60000 its label showed.
        Assert.Equal(35, GameSettings.countN2O);
        Assert.Contains("\"is_charged\": 1", TestWorld.Saved());

        TestWorld.Do("tap TabCoin");
        TestWorld.Do("tap ItemNewStoreGoodsCoin#0");
        TestWorld.Do("wait 1");
        Assert.Contains("LabelCoin  UILabel=\"70000\"", TestWorld.Do("show"));
        Assert.Contains("\"count_coin\": \"70000\"", TestWorld.Saved());

        TestWorld.Do("back");
        TestWorld.Do("wait 0.2");
        Assert.Equal(new Color(0.6f, 0, 1), ChargeColor());
    }

    [Fact]
    public void TheMMCancelAnswerAndTheAdDialogsUnpaidBuyCreditNothing()
    {
        TestWorld.Boot();
        TestWorld.Do("wait 3");
        TestWorld.Do("tap ButtonAdv");
        TestWorld.Do("tap BtnBuyAd");
        // With PayAnd_MM current, a result string is sent straight to the object tagged ObjPay.
        // This answer shows toast -1 and credits nothing.
        Payment.currentPlugin = new PayAnd_MM();
        GameObject.FindGameObjectWithTag("ObjPay").SendMessage("onPayResult", "success#104");
        TestWorld.Do("wait 1");
        Assert.Contains("Toast  UILabel=\"-1\"", TestWorld.Do("show"));
        Assert.Equal(10000, GameSettings.countCoin);
        Assert.Equal(-1, GameSettings.isCharged);
    }
}
