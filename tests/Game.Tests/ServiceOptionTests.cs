/*
 * Covers the customer service, about and profile screens of the options. Each test boots with
 * default or given saved data and waits 3 seconds for the main screen. It then taps through and
 * checks Device.Clipboard, the "show" dump and Saved().
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ServiceOptionTests
{
    [Fact]
    public void ServiceCopiesTheQQNumberAndItsTipFadesThenSuggestionOpensOptionsOnItsTab()
    {
        TestWorld.Boot();
        TestWorld.Do("wait 3");
        TestWorld.Do("tap BtnService");
        TestWorld.Do("tap BtnCopyQQ");
        Assert.Equal("100000001", Device.Clipboard);
        // The tip label shows at once with no alpha field, and after 2.5 seconds the dump lists
        // alpha=0, so it fades out instead of being removed.
        Assert.Contains("TipQQCopied  UILabel=\"\"\n", TestWorld.Do("show"));
        TestWorld.Do("wait 2.5");
        Assert.Contains("TipQQCopied  UILabel=\"\"  alpha=0\n", TestWorld.Do("show"));

        TestWorld.Do("tap BtnSuggestion");
        TestWorld.Do("wait 0.5");
        string options = TestWorld.Do("show");
        Assert.DoesNotContain("ViewService", options);
        Assert.Contains("TabHelp  UIToggle=True", options);
        Assert.Contains("Question  UILabel=\"#360\"", options);
    }

    [Fact]
    public void AboutCopiesBothQQNumbersAndShowsTheChannelOnlyAfterElevenQuickTaps()
    {
        TestWorld.Boot();
        TestWorld.Do("wait 3");
        TestWorld.Do("tap ButtonAbout");
        TestWorld.Do("tap LabelAddressQQ");
        Assert.Equal("100000001", Device.Clipboard);
        TestWorld.Do("tap LabelAddressQQGroup");
        Assert.Equal("100000002", Device.Clipboard);

        // The taps come with no waits between them: ten leave the channel label empty and only the
        // eleventh fills it.
        for (int i = 0; i < 10; i++) TestWorld.Do("tap BtnSendMail");
        Assert.Contains("LabelChannel  UILabel=\"\"", TestWorld.Do("show"));
        TestWorld.Do("tap BtnSendMail");
        Assert.Contains("LabelChannel  UILabel=\"standin\"", TestWorld.Do("show"));

        TestWorld.Do("tap BtnBackOption");
        Assert.Contains("TabHelp  UIToggle=True", TestWorld.Do("show"));
    }

    [Fact]
    public void ProfileKeepsEightCharactersOfAStrippedNameKeepsTheOldOneWhenEmptySavesTheFaceAndTheMainScreenShowsThem()
    {
        TestWorld.Boot("{ \"hero_name\": \"Ann\" }");
        TestWorld.Do("wait 3");
        TestWorld.Do("tap ButtonFeature");
        TestWorld.Do("tap BtnPersonal");
        // The typed text wraps twelve letters in NGUI colour markup. The markup is stripped and
        // only the first eight letters are kept, both in the field and in the saved hero_name.
        TestWorld.Do("type InputUserName [ff0000]abcdefghijkl[-]");
        Assert.Contains("InputUserName  UIInput=\"abcdefgh\"", TestWorld.Do("show"));
        Assert.Contains("\"hero_name\": \"abcdefgh\"", TestWorld.Saved());

        // Typing nothing keeps the previous name instead of saving an empty one.
        TestWorld.Do("type InputUserName");
        Assert.Contains("InputUserName  UIInput=\"abcdefgh\"", TestWorld.Do("show"));
        Assert.Contains("\"hero_name\": \"abcdefgh\"", TestWorld.Saved());

        TestWorld.Do("tap Face3");
        Assert.Contains("\"hero_head\": \"userHead03\"", TestWorld.Saved());
        Assert.Contains("LabelName  UILabel=\"abcdefgh\"", TestWorld.Do("show"));

        // Once the options and the settings close, the option button and the drawer show the name too.
        TestWorld.Do("back");
        TestWorld.Do("back");
        string main = TestWorld.Do("show");
        Assert.Contains("ButtonOption\n        Label  UILabel=\"abcdefgh\"", main);
        Assert.Contains("InputName  UIInput=\"abcdefgh\"", main);
    }
}
