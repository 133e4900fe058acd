using System;
using System.IO;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test from a fresh world and a fresh PlayerPrefs file, and drives the game with the
/// start's own commands.
/// </summary>
public static class TestWorld
{
    /// <summary>
    /// The tutorial counts as done, so that the main screen takes taps, unless a test asks for the
    /// guides; the test's own saved values come after and win.
    /// </summary>
    public static void Boot(string prefsJson = null, bool guides = false)
    {
        string file = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".json");
        string json = (prefsJson ?? "{}").Trim();
        if (!guides)
        {
            json = "{ \"guide_finished_simple\": 1, \"guide_finished_one\": 1" + (json == "{}" ? " }" : ", " + json.Substring(1));
        }
        File.WriteAllText(file, json);
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", file);
        // GameSettings loads the saved data once per process; a fresh start loads it again.
        typeof(GameSettings).GetField("isSettingsDataLoaded", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        Start.Boot();
        // The task table reads its saved state once per process, when it is built; a fresh start reads it again.
        foreach (TaskInfo task in TaskInfoData.taskInfo)
        {
            task.IsComplete = GameSettings.GetTaskCompleted(task);
            task.IsGot = GameSettings.GetTaskGot(task);
        }
    }

    public static string Do(string command)
    {
        return Start.Execute(command);
    }

    /// <summary>The saved data as the PlayerPrefs file holds it.</summary>
    public static string Saved()
    {
        return File.ReadAllText(Environment.GetEnvironmentVariable("PLAYERPREFS_FILE"));
    }

    /// <summary>From the main screen through the first level's detail and loading into its race, then the race command.</summary>
    public static void RaceTheFirstLevel(string race)
    {
        Do("wait 3");
        Do("tap ButtonLevel");
        Do("tap ItemLevel0");
        Do("wait 0.2");
        Do("tap BtnStart");
        Do("wait 0.3");
        Do("tap Mask");
        Do("wait 1.4");
        Do(race);
    }
}
