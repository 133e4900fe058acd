using UnityEngine;

/// <summary>
/// 场景切换
/// </summary>
public class SceneConstant
{
    /// <summary>
    /// The screen the main scene opens on, as the last ShowCommonScene named it; the main scene
    /// reads it once.
    /// </summary>
    public static int commonSceneIndex;

    /// <summary>
    /// Leaves the race. The index names where to: 0 the main scene's home screen, 1 its level
    /// screen (rank or level), 2 the race again (retry).
    /// </summary>
    public static void ShowCommonScene(int index)
    {
        commonSceneIndex = index;
        if (index == 2)
        {
            RaceManager.instance.mSession.RestartRace();
            return;
        }
        Application.LoadLevel("MainScene");
    }
}
