/*
 * Finds a treasure group in TreasureInfoData by id and draws one entry from it in proportion to
 * the entries' weights, using a single shared System.Random.
 */
using UnityEngine;

public class TreasureInfoModel
{
    private static System.Random random = new System.Random();

    public TreasureInfoModel() { }

    public static TreasureInfo[] GetTreasureArray(string treasureGroupId)
    {
        for (int i = 0; i < TreasureInfoData.TreasureInfoArray.Length; i++)
        {
            // The length check skips the empty group, whose missing first entry would otherwise
            // throw. An id with no matching group returns an empty array.
            if (TreasureInfoData.TreasureInfoArray[i].Length > 0 && treasureGroupId.Equals(TreasureInfoData.TreasureInfoArray[i][0].TreasureID))
                return TreasureInfoData.TreasureInfoArray[i];
        }
        return new TreasureInfo[0];
    }

    /// <summary>
    /// One entry of the group, each as likely as its weight against the group's total.
    /// </summary>
    public static TreasureInfo GetTreasureInfo(string treasureGroupId)
    {
        TreasureInfo[] group = GetTreasureArray(treasureGroupId);
        int total = 0;
        foreach (TreasureInfo info in group)
        {
            total += info.Weights;
        }
        // Next(total) returns 0 to total-1. For T_1_COIN, with weights 60, 20 and 20, picks 0-59
        // return the first entry, 60-79 the second and 80-99 the third. An empty or unknown group
        // gives a total of 0, Next(0) returns 0, and the method returns null.
        int pick = random.Next(total);
        foreach (TreasureInfo info in group)
        {
            pick -= info.Weights;
            if (pick < 0)
            {
                return info;
            }
        }
        return null;
    }
}
