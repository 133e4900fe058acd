/*
 * Drives the common dialogs through the test world: the archive pager, the ad dialog, the loading
 * dialog and the two confirm forms. Each test boots from saved-preference JSON, waits out
 * start-up, taps objects by name and reads the scene dump that show returns. A recurring check is
 * that while a dialog is open, BtnBack beneath it leaves ViewLevel in place. Once the dialog
 * closes, the same tap closes ViewLevel, which proves the screen got its taps back.
 */
using UnityEngine;
using Xunit;

public class DialogTests
{
    /// <summary>
    /// Looks up the CommonController on the object tagged UIRoot, which the ComponentConstant
    /// factories below are handed.
    /// </summary>
    private static CommonController Common()
    {
        return GameObject.FindGameObjectWithTag("UIRoot").GetComponent<CommonController>();
    }

    [Fact]
    public void ArchivePagerStopsAtBothEndsAndItsExitGivesTheLevelScreenBackItsTaps()
    {
        TestWorld.Boot("{ \"count_medal\": 20 }");
        TestWorld.Do("wait 3");
        TestWorld.Do("tap ButtonLevel");
        TestWorld.Do("tap ButtonArchive");
        string shown = TestWorld.Do("show");
        Assert.Contains("LabelCurrLevel  UILabel=\"20\"", shown);
        Assert.Contains("LabelKillEnemy  UILabel=\"#182\"", shown);
        Assert.Contains("LabelName  UILabel=\"[FFE400]#36[-]\"", shown);
        // This tap comes while the archive is open, so ViewLevel must stay.
        TestWorld.Do("tap BtnBack");
        Assert.Contains("ViewLevel", TestWorld.Do("show"));

        // Paging up on the first page keeps archive_01. Four taps down reach the page holding
        // archive_08 to archive_10, which is where the pager stops.
        TestWorld.Do("tap BtnUpArchive");
        Assert.Contains("Thumb  UISprite=\"archive_01\"", TestWorld.Do("show"));
        for (int i = 0; i < 4; i++) TestWorld.Do("tap BtnDownArchive");
        shown = TestWorld.Do("show");
        Assert.Contains("Thumb  UISprite=\"archive_08\"", shown);
        Assert.Contains("Thumb  UISprite=\"archive_10\"", shown);

        TestWorld.Do("tap BtnExitArchive");
        Assert.DoesNotContain("DialogArchivement", TestWorld.Do("show"));
        // After the archive's exit the same BtnBack now closes ViewLevel.
        TestWorld.Do("tap BtnBack");
        Assert.DoesNotContain("ViewLevel", TestWorld.Do("show"));
    }

    [Fact]
    public void AtTheTopRankTheArchiveHidesTheNextRankTextsAndOpensOnTheLastPage()
    {
        TestWorld.Boot("{ \"count_medal\": 170 }");
        TestWorld.Do("wait 3");
        TestWorld.Do("tap ButtonArchive");
        string shown = TestWorld.Do("show");
        Assert.DoesNotContain("LabelKillEnemy", shown);
        Assert.DoesNotContain("LabelAward", shown);
        Assert.Contains("Thumb  UISprite=\"archive_08\"", shown);
        Assert.Contains("LabelTarget  UILabel=\"[FFE400]162[-]\"", shown);
    }

    [Fact]
    public void AdBackAndThePhoneBackCloseItAndGiveTheLevelScreenBackItsTaps()
    {
        TestWorld.Boot();
        TestWorld.Do("wait 3");
        TestWorld.Do("tap ButtonLevel");
        TestWorld.Do("tap ButtonAdv");
        TestWorld.Do("tap BtnBack");
        Assert.Contains("ViewLevel", TestWorld.Do("show"));
        TestWorld.Do("tap BtnBackAd");
        Assert.DoesNotContain("DialogAd", TestWorld.Do("show"));
        TestWorld.Do("tap ButtonAdv");
        TestWorld.Do("back");
        TestWorld.Do("wait 0.1");
        Assert.DoesNotContain("DialogAd", TestWorld.Do("show"));
        TestWorld.Do("tap BtnBack");
        Assert.DoesNotContain("ViewLevel", TestWorld.Do("show"));
    }

    [Fact]
    public void LoadingDialogRestsTheLevelScreenAndTheGarageUntilItCloses()
    {
        TestWorld.Boot();
        TestWorld.Do("wait 3");
        TestWorld.Do("tap ButtonLevel");
        TestWorld.Do("tap BtnCustom");
        // The dialog is opened from code over the garage and the level screen. The short wait lets
        // it take hold before the two back taps that it must absorb.
        DialogLoadingController loading = ComponentConstant.CreateDialogLoading(Common(), null, Common(), "#1");
        TestWorld.Do("wait 0.1");
        TestWorld.Do("tap BtnBack");
        TestWorld.Do("tap BtnCarBack");
        string shown = TestWorld.Do("show");
        Assert.Contains("ViewLevel", shown);
        Assert.Contains("ViewCar", shown);

        // Once it is closed, both back buttons work again and both views go.
        loading.Close();
        TestWorld.Do("wait 0.1");
        TestWorld.Do("tap BtnBack");
        TestWorld.Do("tap BtnCarBack");
        shown = TestWorld.Do("show");
        Assert.DoesNotContain("DialogLoading", shown);
        Assert.DoesNotContain("ViewLevel", shown);
        Assert.DoesNotContain("ViewCar", shown);
    }

    [Fact]
    public void ConfirmButtonsEachCallTheirOwnDelegateOnceAndCloseIt()
    {
        TestWorld.Boot();
        TestWorld.Do("wait 3");
        int left = 0, right = 0;
        // This is the two-button form with a title and a message, and each delegate counts its own
        // taps. The call further down uses the form that has only a message.
        ComponentConstant.CreateDialog(Common(), Common(), "#1", "#2", go => left++, go => right++);
        string shown = TestWorld.Do("show");
        Assert.Contains("LabelTitle  UILabel=\"#1\"", shown);
        Assert.Contains("LabelMessage  UILabel=\"#2\"", shown);
        TestWorld.Do("tap BtnLeft");
        // The tuple holds the left and right counts, so exactly one delegate ran, and it ran once.
        Assert.Equal((1, 0), (left, right));
        Assert.DoesNotContain("DialogCommon", TestWorld.Do("show"));

        ComponentConstant.CreateDialog(Common(), Common(), "#2", go => left++, go => right++);
        TestWorld.Do("tap BtnRight");
        Assert.Equal((1, 1), (left, right));
        Assert.DoesNotContain("DialogCommon", TestWorld.Do("show"));
    }
}
