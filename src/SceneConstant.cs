using UnityEngine;

/// <summary>
/// 场景切换
/// </summary>
public class SceneConstant
{
    /// <summary>
    /// Goes back to the main scene. The index names the screen to show there (0 home, 1 rank or
    /// level, 2 retry); the main scene here opens on its home screen.
    /// </summary>
    public static void ShowCommonScene(int index)
    {
        Application.LoadLevel("MainScene");
    }
}
