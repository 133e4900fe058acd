using UnityEngine;

public class TreasureInfoModel
{
    public TreasureInfoModel() { }

    /// <summary>
    /// Returns the first group whose first entry's id equals treasureGroupId. It throws when the
    /// argument is null.
    /// </summary>
    public static TreasureInfo[] GetTreasureArray(string treasureGroupId)
    {
        for (int i = 0; i < TreasureInfoData.TreasureInfoArray.Length; i++)
        {
            if (TreasureInfoData.TreasureInfoArray[i].Length > 0 && treasureGroupId.Equals(TreasureInfoData.TreasureInfoArray[i][0].TreasureID))
                return TreasureInfoData.TreasureInfoArray[i];
        }
        // An unmatched id yields an empty array rather than null.
        return new TreasureInfo[0];
    }
}
