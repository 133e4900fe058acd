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
    public static void Boot(string prefsJson = null)
    {
        string file = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".json");
        File.WriteAllText(file, prefsJson ?? "{}");
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", file);
        // GameSettings loads the saved data once per process; a fresh start loads it again.
        typeof(GameSettings).GetField("isSettingsDataLoaded", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        Start.Boot();
    }

    public static string Do(string command)
    {
        return Start.Execute(command);
    }
}
