/*
 * Tests the daily sign-in against DateTime.Now.Date. The expected saved date is built by string
 * concatenation, so its text follows the current culture's date format and the day the test runs.
 */
using System;
using System.IO;
using Xunit;

public class SignInTests
{

    /// <summary>
    /// Opens the login award view, signs in and waits 3 seconds for the view to close before
    /// returning the dump.
    /// </summary>
    private static string SignIn()
    {
        TestWorld.Do("tap BtnLoginAward");
        TestWorld.Do("wait 0.5");
        TestWorld.Do("tap BtnSignIn");
        TestWorld.Do("wait 3");
        return TestWorld.Do("show");
    }

    [Fact]
    public void SigningInCreditsTheDayOnceAndTheSameDayReopeningOffersNothing()
    {
        TestWorld.Boot();
        TestWorld.Do("wait 3");
        // From the default 10000 coins, the first day credits 2000.
        Assert.Contains("LabelCoin  UILabel=\"12000\"", SignIn());
        Assert.DoesNotContain("ViewSignIn", TestWorld.Do("show"));
        Assert.Contains("\"signin_date_time\": \"" + DateTime.Now.Date + "\"", TestWorld.Saved());
        Assert.Contains("\"count_signin_continue\": 1", TestWorld.Saved());

        TestWorld.Do("tap BtnLoginAward");
        string reopened = TestWorld.Do("show");
        Assert.Contains("Received", reopened);
        Assert.DoesNotContain("BtnClose", reopened);
        TestWorld.Do("tap BtnSignIn");
        TestWorld.Do("wait 3");
        Assert.Contains("\"count_coin\": \"12000\"", TestWorld.Saved());
        Assert.Contains("\"count_signin_continue\": 1", TestWorld.Saved());
    }

    [Fact]
    public void YesterdaysSignInGrowsTheStreakAndAnOlderOneRestartsIt()
    {
        // A sign-in yesterday raises count_signin from 1 to 2 and the streak from 2 to 3,
        // crediting 7000 (17000). One three days ago resets count_signin to 0 and the streak to 1,
        // crediting the first day's 2000.
        foreach (int daysAgo in new[] { 1, 3 })
        {
            TestWorld.Boot("{ \"signin_date_time\": \"" + DateTime.Now.Date.AddDays(-daysAgo) + "\", \"count_signin\": 1, \"count_signin_continue\": 2 }");
            TestWorld.Do("wait 3");
            SignIn();
            Assert.Contains(daysAgo == 1 ? "\"count_signin\": 2" : "\"count_signin\": 0", TestWorld.Saved());
            Assert.Contains(daysAgo == 1 ? "\"count_signin_continue\": 3" : "\"count_signin_continue\": 1", TestWorld.Saved());
            Assert.Contains(daysAgo == 1 ? "\"count_coin\": \"17000\"" : "\"count_coin\": \"12000\"", TestWorld.Saved());
        }
    }
}
