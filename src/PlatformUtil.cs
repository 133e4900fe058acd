/*
 * Static facade that passes device queries, clipboard and phone actions, store calls and analytics
 * events to one shared platform object, and adds fallback values where the platform returns
 * nothing. Config switches are read as strings through UMengConstant and turned into booleans by
 * on_off, or into a date for the demo switch. Both Pay overloads attach the payment source from
 * Payment to each report. No call order is required, because the platform object is created on
 * first use.
 */
using System;
using UnityEngine;

public class PlatformUtil
{
    /// <summary>
    /// Shared platform instance, null until Platform is first read.
    /// </summary>
    private static PlatformInterface mPlatform;

    public static PlatformInterface Platform {
        get
        {
            // The ??= pattern creates a PlatformAndroid once and returns the same instance on
            // every later call.
            return mPlatform??(mPlatform=new PlatformAndroid());
        }
    }

    public static string GetModel()
    {
        return Platform.Sys_GetModel();
    }

    public static string GetVersionName()
    {
        string value = Platform.Sys_GetVersionName();
        if (!string.IsNullOrEmpty(value))
        {
            return value;
        }
        // Used when the platform reports a null or empty version, so callers always get a
        // non-empty string.
        return "1.0.00";
    }

    public static string GetIMSI()
    {
        return Platform.Sys_GetIMSI();
    }

    public static void CopyText(string text)
    {
        Platform.Sys_CopyText(text);
        return;
    }

    public static void Comment()
    {
        Platform.Sys_Comment();
        return;
    }

    public static void CallPhone(string numString)
    {
        Platform.Sys_CallPhone(numString);
        return;
    }

    public static bool NeedShowMoreGames()
    {
        return Platform.Pay_getSettingMoreGames();
    }

    public static void ShowMoreGames()
    {
        Platform.Pay_ShowMoreGames();
        return;
    }

    public static bool ExitExtra()
    {
        return Platform.Pay_Exit();
    }

    public static void OnEvent(string eventId, string label)
    {
        Platform.UMeng_OnEvent(eventId, label);
        return;
    }

    public static void ShowFeedBack()
    {
        Platform.UMeng_ShowFeedBack();
        return;
    }

    public static void StartLevel(string level)
    {
        Platform.UMeng_StartLevel(level);
        return;
    }

    public static void FailLevel(string level)
    {
        Platform.UMeng_FailLevel(level);
        return;
    }

    public static void FinishLevel(string level)
    {
        Platform.UMeng_FinishLevel(level);
        return;
    }

    public static void SetPlayerLevel(int level)
    {
        Platform.UMeng_SetPlayerLevel(level);
        return;
    }

    public static void Pay(double money, double coins)
    {
        // The payment source is cast to int for the platform call; the second overload does the
        // same.
        Platform.UMeng_Pay(money, coins, (int)Payment.GetPaySource());
        return;
    }

    public static void Pay(double money, string tranId, int price_type, double quantity)
    {
        Platform.UMeng_Pay(money, tranId, price_type, quantity, (int)Payment.GetPaySource());
        return;
    }

    public static void Buy(string item, int amount, double price)
    {
        Platform.UMeng_Buy(item, amount, price);
        return;
    }

    public static void Use(string item, int amount, double price)
    {
        Platform.UMeng_Use(item, amount, price);
        return;
    }

    public static void Bonus(string item, int amount, double price, int bonusType)
    {
        Platform.UMeng_Bonus(item, amount, price, bonusType);
        return;
    }

    public static void Resume()
    {
        return;
    }

    public static void Pause()
    {
        return;
    }

    public static void FlushData()
    {
        Platform.UMeng_FlushData();
        return;
    }

    public static string GetConfigParams(string key, bool isMerge)
    {
        if(isMerge){
            // With merging, the key gets the main channel id appended after a '#', so "shop" with
            // main channel "X" is looked up as "shop#X".
            key=key+"#"+Platform.Pay_GetUMengMainChannelID ();
        }
        return Platform.UMeng_GetConfigParams(key);
    }

    public static string GetChannelId()
    {
        return Platform.Pay_GetUMengChannelID();
    }
    
    public static string GetMainChannelId()
    {
        return Platform.Pay_GetUMengMainChannelID();
    }

    public static int GetPayWay()
    {
        return Platform.Pay_GetActivePluginID();
    }    

    public static string GetDefaultHeroName()
    {
        string model = GetModel();
        if (!string.IsNullOrEmpty(model))
        {
            // Models longer than 8 characters keep their first 6 characters plus "..". For
            // example, "SM-G9500X" (9 characters) becomes "SM-G95..". Models of 8 characters or
            // fewer are returned unchanged.
            if (model.Length > 8)
            {
                return model.Substring(0, 6) + "..";
            }
            return model;
        }
        return "Hero";
    }

    public static string GetPhoneModel()
    {
        string model = GetModel();
        if (!string.IsNullOrEmpty(model))
        {
            return model;
        }
        // Unlike GetDefaultHeroName, the model is never shortened here. Only an empty result is
        // replaced.
        return "unknown";
    }

    public static bool NeedVerifyMono2()
    {
        // This switch defaults to on, so a missing or empty value returns true.
        string switchVal = UMengConstant.GetConfigParams("switch_protect", false);
        return on_off(switchVal, true);
    }

    public static bool NeedShowGiftStart()
    {
        // This switch defaults to off, so a missing or empty value returns false.
        string switchVal = UMengConstant.GetConfigParams("switch_gift_start", false);
        return on_off(switchVal, false);
    }

    #region tmp
    /// <summary>
    /// Removes spaces and lowercases the value, then matches "on" or "off". Any other non-empty
    /// text returns the opposite of the default. For example, " On " becomes "on" and returns true,
    /// while "maybe" with a default of true returns false. An empty value returns the default.
    /// </summary>
    private static bool on_off(string switchVal, bool defaultVal)
    {
        if (!string.IsNullOrEmpty(switchVal))
        {
            switchVal = switchVal.Replace(" ", string.Empty);
            switchVal = switchVal.ToLower();
            if (switchVal.Equals("on")) return true;
            if (switchVal.Equals("off")) return false;
            return !defaultVal;
        }
        return defaultVal;
    }

    public static DateTime? GetOnlineDemoTime()
    {
        // Unlike the two switches above, this one passes true for the merge flag.
        string switchVal = UMengConstant.GetConfigParams("switch_demo", true);
        if (!string.IsNullOrEmpty(switchVal))
        {
            // The value is expected as three underscore-separated numbers: year, month and day.
            // Fewer than three parts throw IndexOutOfRangeException and non-numeric parts throw
            // FormatException. Both are caught below and give null.
            string[] _date = switchVal.Split('_');
            int year = 0;
            int month = 0;
            int day = 0;
            try
            {
                year = int.Parse(_date[0]);
                month = int.Parse(_date[1]);
                day = int.Parse(_date[2]);
            }
            catch (Exception ex)
            {
                return null;
            }
            return new DateTime(year, month, day);
        }
        return null;
    }

    public static bool IsUCChannel()
    {
        // Returns true only when the main channel starts with "MM_" and is listed in
        // PlatformConstant.kMMPaycodes. A null channel id would throw on StartsWith.
        string mainChannel = PlatformUtil.GetMainChannelId();
        if (mainChannel.StartsWith("MM_"))
        {
            // Each paycode is compared by exact, case-sensitive equality, and the first match ends
            // the loop.
            foreach (string id in PlatformConstant.kMMPaycodes)
            {
                if (mainChannel.Equals(id))
                {
                    return true;
                }
            }
        }
        return false;
    } 
    #endregion

}
