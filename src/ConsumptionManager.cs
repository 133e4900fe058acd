/*
 * Keeps the daily benefit's state in PlayerPrefs as date strings: an unlock date, written
 * elsewhere under the public key, and the date of the last claim. A stored "0", which is also the
 * default for a missing key, means not set. ObtainDailyBenefit records today's date, credits a
 * fixed 1000 coins and 20 diamonds, then calls the callback.
 */
using System;

using UnityEngine;

public class ConsumptionManager
{
    private const string PREFS_CONSUMPTIONED_TAG = "TagConsumptioned";
    public const string PREFS_DAILY_UNLOCK_TIME_TAG = "TagDailyBenefitUnlockTime";
    private const string PREFS_LAST_OBTAIN_TIME_TAG = "TagDailyBenefitLastObtainTime";
    private static int curId;

    private static int hasObtained;

    private static int firstUnobtainedId;
    public static void Init()
    {
    }
    public static int CurrentId { get { return curId; } }

    public static int FirstUnobtainedId { get { return firstUnobtainedId; } }

    public static int ObtainedState { get { return hasObtained; } }
    public static bool IsDailyBenefitUnlocked()
    {
        return !PlayerPrefs.GetString(ConsumptionManager.PREFS_DAILY_UNLOCK_TIME_TAG, "0").Equals("0");
    }

    public static string GetDailyBenefitUnlockDate()
    {
        string unlockStr = PlayerPrefs.GetString(ConsumptionManager.PREFS_DAILY_UNLOCK_TIME_TAG, "0");
        if (unlockStr.Equals("0"))
        {
            return null;
        }
        else
        {
            return unlockStr;
        }
    }

    public static bool IsDailyBenefitObtainedToday()
    {
        // Compares exact strings from DateTime.Now.Date.ToString(), so the culture's date format
        // must be the one used when the date was saved; the result turns false at local midnight.
        return PlayerPrefs.GetString(ConsumptionManager.PREFS_LAST_OBTAIN_TIME_TAG, "0").Equals(System.DateTime.Now.Date.ToString());
    }

    public static void ObtainDailyBenefit(UIEventListener.VoidDelegate del)
    {
        // The date is saved before the callback runs, so a refresh inside del already sees today
        // as claimed.
        PlayerPrefs.SetString(ConsumptionManager.PREFS_LAST_OBTAIN_TIME_TAG, System.DateTime.Now.Date.ToString());
        GameSettings.AddCountCoin(1000);
        GameSettings.AddCountDiamond(20);
        del(null);
    }
}
