/*
 * Checks task completion and claiming through TaskInfoModel and the task list, reading the
 * completed and claimed flags from Saved().
 */
using System;
using System.IO;
using Xunit;

public class TaskTests
{
    [Fact]
    public void ClaimingACompletedTaskCreditsItsRewardOnceAndLowersTheHubMark()
    {
        TestWorld.Boot("{ \"count_coin\": \"100\", \"task_completed_0\": 1 }");
        TestWorld.Do("wait 3");
        Assert.Contains("BtnTask\n          Mark  UILabel=\"1\"", TestWorld.Do("show"));

        TestWorld.Do("tap BtnTask");
        TestWorld.Do("wait 0.1");
        TestWorld.Do("tap ItemTask#0");
        string show = TestWorld.Do("show");
        // Claiming task 0 raises 100 coins to 2100 and removes the hub mark.
        Assert.Contains("LabelCoin  UILabel=\"2100\"", show);
        Assert.DoesNotContain("BtnTask\n          Mark", show);
        Assert.Contains("\"task_got_0\": 1", TestWorld.Saved());

        // Tapping the claimed task again, and the uncompleted task 1, leaves the coins at 2100 and
        // saves no task_got_1.
        TestWorld.Do("tap ItemTask#0");
        TestWorld.Do("tap ItemTask#1");
        Assert.Equal(2100, GameSettings.countCoin);
        Assert.DoesNotContain("task_got_1", TestWorld.Saved());
    }

    [Fact]
    public void GuidesLevelsAndMedalsCompleteTheMatchingTaskPastOnesAlreadyComplete()
    {
        TestWorld.Boot();
        TestWorld.Do("wait 3");
        // Finishing the simple guide completes IDX1, which is stored under index 0.
        GuideConstant.FinishGuideSimple();
        Assert.True(TaskInfoModel.GetTaskInfoById(TaskInfoData.IDX1).IsComplete);
        Assert.Contains("\"task_completed_0\": 1", TestWorld.Saved());

        TaskInfoModel.CompleteTask4Level(null, "inning", "equal", "medal_amount", 2);
        Assert.False(TaskInfoModel.GetTaskInfoById(TaskInfoData.IDX2).IsComplete);
        Assert.True(TaskInfoModel.GetTaskInfoById(TaskInfoData.IDX3).IsComplete);

        // The same overall medal call is made twice; it completes IDX6 but leaves IDX7 open.
        TaskInfoModel.CompleteTask("overall", "more", "medal_amount", 10);
        TaskInfoModel.CompleteTask("overall", "more", "medal_amount", 10);
        Assert.True(TaskInfoModel.GetTaskInfoById(TaskInfoData.IDX6).IsComplete);
        Assert.False(TaskInfoModel.GetTaskInfoById(TaskInfoData.IDX7).IsComplete);
    }
}
