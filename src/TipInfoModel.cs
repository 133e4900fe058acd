using UnityEngine;

public class TipInfoModel
{
    private static System.Random random = new System.Random();

    /// <summary>
    /// The text of one tip of TipInfoData, picked at random.
    /// </summary>
    public static string GetRandomTip()
    {
        return i18n.GetString(TipInfoData.mData[random.Next(TipInfoData.mData.Length)].refID);
    }
}
