using UnityEngine;

public class TipInfoModel
{
    /// <summary>
    /// Always returns an empty string; TipInfoData is not read here.
    /// </summary>
    public static string GetRandomTip()
    {
        return "";
    }
}
