using UnityEngine;

/// <summary>
/// 友盟统计：事件转发到平台，以及只上报一次的首次事件
/// </summary>
public class UMengConstant
{
    /// <summary>
    /// Sends the event only the first time; the sent flag is kept in PlayerPrefs.
    /// </summary>
    private static void OnEventOnce(string eventId, string label)
    {
        string key = "umeng_once_" + eventId;
        if (PlayerPrefs.GetInt(key, 0) == 0)
        {
            PlayerPrefs.SetInt(key, 1);
            OnEvent(eventId, label);
        }
    }

    public static void CheckFirstLaunch()
    {
        OnEventOnce("FirstLaunch", PlatformUtil.GetChannelId());
    }

    public static void CheckFirstIntoAlipay()
    {
        OnEventOnce("FirstIntoAlipay", PlatformUtil.GetChannelId());
    }

    public static void CheckFirstCheckin()
    {
        OnEventOnce("FirstCheckin", PlatformUtil.GetChannelId());
    }

    public static void CheckFirstPersonalNameChange(string defaultName)
    {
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
        if (oldName != GameSettings.heroName || oldHead != GameSettings.heroHead)
        {
            OnEventOnce("FirstPersonalChange", GameSettings.heroName + "_" + GameSettings.heroHead);
        }
    }

    /// <summary>
    /// Sent on every change of the avatar, with the new avatar's index.
    /// </summary>
    public static void CheckHeadChange(int avatarIndex)
    {
        OnEvent("HeadChange", avatarIndex.ToString());
    }

    public static void CheckFirstSkipGuide(string fromWhere)
    {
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
        string key = "umeng_once_Pass_FirstPlay_" + levelId;
        if (PlayerPrefs.GetInt(key, 0) == 0)
        {
            PlayerPrefs.SetInt(key, 1);
            OnEvent("Pass", levelId + "_FirstPlay");
        }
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

    public static void Use(string item, int amount, double price)
    {
        PlatformUtil.Use(item, amount, price);
    }

    public static string GetConfigParams(string key, bool isMerge)
    {
        return PlatformUtil.GetConfigParams(key, isMerge);
    }
}
