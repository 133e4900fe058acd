/*
 * Wraps the game's analytics: plain forwarders to PlatformUtil, and Check methods that report a
 * milestone through OnEventOnce. OnEventOnce keeps a flag for each key in PlayerPrefs and sends
 * only while that flag is unset, so a milestone goes out at most once for as long as the saved
 * prefs last. Most Check methods label their event with the channel id; a few use a level, a name
 * or where the player came from. A Check method can be called as often as its caller likes,
 * because only the first call under a fresh flag sends.
 */
using UnityEngine;

/// <summary>
/// 友盟统计：事件转发到平台，以及只上报一次的首次事件
/// </summary>
public class UMengConstant
{
    /// <summary>
    /// Sends the event only the first time; the sent flag is kept in PlayerPrefs, one for each
    /// event id unless a flag name is given.
    /// </summary>
    private static void OnEventOnce(string eventId, string label, string flag = null)
    {
        // The key defaults to the event id, e.g. "umeng_once_FirstLaunch"; a separate flag lets
        // one event id, such as Pass, be sent once for each level instead of once overall.
        string key = "umeng_once_" + (null == flag ? eventId : flag);
        // An absent key reads as 0, which means not yet sent.
        if (PlayerPrefs.GetInt(key, 0) == 0)
        {
            // The flag is set before the event goes out, so if the send fails it is not tried
            // again.
            PlayerPrefs.SetInt(key, 1);
            OnEvent(eventId, label);
        }
    }

    public static void CheckFirstLaunch()
    {
        // Labelled with the channel id, as most Check methods here are.
        OnEventOnce("FirstLaunch", PlatformUtil.GetChannelId());
    }

    public static void CheckFirstIntoAlipay()
    {
        OnEventOnce("FirstIntoAlipay", PlatformUtil.GetChannelId());
    }

    public static void CheckFirstStoreView()
    {
        OnEventOnce("FirstStoreView", PlatformUtil.GetChannelId());
    }

    public static void CheckFirstStoreTab01()
    {
        OnEventOnce("FirstStoreTab01", PlatformUtil.GetChannelId());
    }

    public static void CheckFirstStoreTab02()
    {
        OnEventOnce("FirstStoreTab02", PlatformUtil.GetChannelId());
    }

    public static void CheckFirstStoreTab03()
    {
        OnEventOnce("FirstStoreTab03", PlatformUtil.GetChannelId());
    }

    public static void CheckFirstStoreTab04()
    {
        OnEventOnce("FirstStoreTab04", PlatformUtil.GetChannelId());
    }

    public static void CheckUnlockFirstConsumption()
    {
        OnEventOnce("UnlockFirstConsumption", PlatformUtil.GetChannelId());
    }

    public static void CheckFirstCheckin()
    {
        OnEventOnce("FirstCheckin", PlatformUtil.GetChannelId());
    }

    public static void CheckFirstPersonalNameChange(string defaultName)
    {
        // Labelled with the name passed in, not with the channel id.
        OnEventOnce("FirstPersonalNameChange", defaultName);
    }

    public static void CheckFirstAboutView()
    {
        OnEventOnce("FirstAboutView", PlatformUtil.GetChannelId());
    }

    public static void CheckFirstHelpView()
    {
        OnEventOnce("FirstHelpView", PlatformUtil.GetChannelId());
    }

    public static void CheckFirstPersonalView()
    {
        OnEventOnce("FirstPersonalView", PlatformUtil.GetChannelId());
    }

    /// <summary>
    /// Sent once, the first time the name or the face differs from the one the profile page opened with.
    /// </summary>
    public static void CheckFirstPersonalChange(string oldName, string oldHead)
    {
        // A change to either the name or the head counts; with both unchanged nothing is sent and
        // the flag stays unset, so a later change can still send.
        if (oldName != GameSettings.heroName || oldHead != GameSettings.heroHead)
        {
            // The label joins the new name and head with an underscore, e.g. name A and head 2
            // give "A_2".
            OnEventOnce("FirstPersonalChange", GameSettings.heroName + "_" + GameSettings.heroHead);
        }
    }

    /// <summary>
    /// Sent on every change of the avatar, with the new avatar's index.
    /// </summary>
    public static void CheckHeadChange(int avatarIndex)
    {
        // No flag guards this, so every call sends.
        OnEvent("HeadChange", avatarIndex.ToString());
    }

    public static void CheckFirstSkipGuide(string fromWhere)
    {
        // Labelled with where the skip came from.
        OnEventOnce("FirstSkipGuide", fromWhere);
    }

    public static void CheckFirstEndMainGuide()
    {
        OnEventOnce("FirstEndMainGuide", PlatformUtil.GetChannelId());
    }

    public static void CheckFirstEndGuide()
    {
        OnEventOnce("FirstEndGuide", PlatformUtil.GetChannelId());
    }

    public static void CheckFirstIntoLevelGuide()
    {
        OnEventOnce("FirstIntoLevelGuide", PlatformUtil.GetChannelId());
    }

    public static void CheckFirstIntoCarGuide()
    {
        OnEventOnce("FirstIntoCarGuide", PlatformUtil.GetChannelId());
    }

    public static void CheckFirstIntoEquipGuide()
    {
        OnEventOnce("FirstIntoEquipGuide", PlatformUtil.GetChannelId());
    }

    public static void CheckFirstEndEquipGuide()
    {
        OnEventOnce("FirstEndEquipGuide", PlatformUtil.GetChannelId());
    }

    public static void CheckFirstIntoLoading()
    {
        OnEventOnce("FirstIntoLoading", PlatformUtil.GetChannelId());
    }

    public static void CheckFirstClickStart()
    {
        OnEventOnce("FirstClickStart", PlatformUtil.GetChannelId());
    }

    /// <summary>
    /// Sent the first time each level is played.
    /// </summary>
    public static void CheckPassEventFirstPlay(int levelId)
    {
        // The event id stays Pass while the flag carries the level: level 7 sends the label
        // "7_FirstPlay" once, under the key umeng_once_Pass_FirstPlay_7.
        OnEventOnce("Pass", levelId + "_FirstPlay", "Pass_FirstPlay_" + levelId);
    }

    public static void StartLevel(string level)
    {
        PlatformUtil.StartLevel(level);
    }

    public static void CheckFirstTaskView()
    {
        OnEventOnce("FirstTaskView", PlatformUtil.GetChannelId());
    }

    public static void OnEvent(string eventId, string label)
    {
        PlatformUtil.OnEvent(eventId, label);
    }

    public static void Pay(double money, double coins)
    {
        PlatformUtil.Pay(money, coins);
    }

    public static void Use(string item, int amount, double price)
    {
        PlatformUtil.Use(item, amount, price);
    }

    public static string GetConfigParams(string key, bool isMerge)
    {
        // isMerge is handed on unread.
        return PlatformUtil.GetConfigParams(key, isMerge);
    }

    public static void FinishLevel(string level)
    {
        PlatformUtil.FinishLevel(level);
    }

    public static void FailLevel(string level)
    {
        PlatformUtil.FailLevel(level);
    }

    public static void SetPlayerLevel(int level)
    {
        PlatformUtil.SetPlayerLevel(level);
    }

    public static void Bonus(string item, int amount, double price, int bonusType)
    {
        PlatformUtil.Bonus(item, amount, price, bonusType);
    }

    /// <summary>
    /// The frame rate the game runs at, in frames a second.
    /// </summary>
    public static string FormatFPS()
    {
        // The rate of the last frame only, not an average: a deltaTime of 0.02 gives "50".
        return Mathf.RoundToInt(1f / Time.deltaTime).ToString();
    }

    public static void CheckFirstEndRace(string level)
    {
        // Labelled with the level string.
        OnEventOnce("FirstEndRace", level);
    }

    /// <summary>
    /// Sent the first time each level is passed.
    /// </summary>
    public static void CheckPassEventFirstPass(string level, string car)
    {
        // The flag holds only the level, so the car that first passes a level is the one reported;
        // later cars on that level send nothing.
        OnEventOnce("Pass", level + "_FirstPass_" + car, "Pass_FirstPass_" + level);
    }

    public static void CheckFirstOpenBox()
    {
        OnEventOnce("FirstOpenBox", PlatformUtil.GetChannelId());
    }

    public static void CheckFirstOpenBoxVIP()
    {
        OnEventOnce("FirstOpenBoxVIP", PlatformUtil.GetChannelId());
    }

    public static void CheckFirstIntoRewardGuide()
    {
        OnEventOnce("FirstIntoRewardGuide", PlatformUtil.GetChannelId());
    }

    public static void CheckFirstEndRewardGuide()
    {
        OnEventOnce("FirstEndRewardGuide", PlatformUtil.GetChannelId());
    }

    public static void CheckUnlockLimitPresent()
    {
        OnEventOnce("UnlockLimitPresent", PlatformUtil.GetChannelId());
    }

    /// <summary>
    /// Sent the first time the team bonus is bought count times in a day.
    /// </summary>
    public static void CheckTeamBonusDailyCount(int count)
    {
        // The count is part of the event id and so of the key: 3 gives TeamBonusDailyCount_3 under
        // umeng_once_TeamBonusDailyCount_3, and nothing here clears that flag.
        OnEventOnce("TeamBonusDailyCount_" + count, PlatformUtil.GetChannelId());
    }
}
