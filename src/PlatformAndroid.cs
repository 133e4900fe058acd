/*
 * Implements PlatformInterface for Android by passing each call on as a static call to one of four
 * Java bridge classes. Those classes and Unity's current activity are looked up once, in the
 * constructor. Calls that show something, copy text, exit or order pass that activity ahead of
 * their own arguments; the rest pass only their own. Return values come straight back from the
 * Java side, and nothing else is kept here.
 */
using UnityEngine;

/// <summary>
/// Android side of the SDK: each call goes to one of the game's Java bridge classes, one per area
/// (system, pay, analytics, push). Calls that open something on screen take the current activity.
/// </summary>
public class PlatformAndroid : PlatformInterface
{
    /// <summary>
    /// Joined to each short class name, so payBridge names com.game.bridge.PayBridge.
    /// </summary>
    private const string BRIDGE_PACKAGE = "com.game.bridge.";

    /// <summary>
    /// Set only in the constructor, so every later call that takes the activity uses the one
    /// current when this object was built.
    /// </summary>
    private AndroidJavaObject activity;
    private AndroidJavaClass sysBridge;
    private AndroidJavaClass payBridge;
    private AndroidJavaClass statBridge;
    private AndroidJavaClass pushBridge;

    public PlatformAndroid()
    {
        // UnityPlayer's static currentActivity field supplies the Java activity that the
        // screen-facing bridge calls receive.
        AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        activity = player.GetStatic<AndroidJavaObject>("currentActivity");
        // Each bridge class is resolved here once, and all later calls reuse the handle.
        sysBridge = new AndroidJavaClass(BRIDGE_PACKAGE + "SysBridge");
        payBridge = new AndroidJavaClass(BRIDGE_PACKAGE + "PayBridge");
        statBridge = new AndroidJavaClass(BRIDGE_PACKAGE + "StatBridge");
        pushBridge = new AndroidJavaClass(BRIDGE_PACKAGE + "PushBridge");
    }

    #region Sys
    public string Sys_GetModel()
    {
        return sysBridge.CallStatic<string>("getModel");
    }

    public string Sys_GetVersionName()
    {
        return sysBridge.CallStatic<string>("getVersionName");
    }

    public string Sys_GetIMSI()
    {
        return sysBridge.CallStatic<string>("getIMSI");
    }

    public void Sys_CopyText(string text)
    {
        // The activity goes first and the text last, in the order the Java copyText takes them.
        sysBridge.CallStatic("copyText", activity, text);
    }

    public void Sys_Comment()
    {
        sysBridge.CallStatic("comment", activity);
    }

    public void Sys_CallPhone(string numString)
    {
        sysBridge.CallStatic("callPhone", activity, numString);
    }
    #endregion

    #region Pay
    public bool Pay_getSettingMoreGames()
    {
        return payBridge.CallStatic<bool>("getSettingMoreGames");
    }

    public bool Pay_Exit()
    {
        // The Java bool comes back unchanged; what true or false means is decided on the Java
        // side.
        return payBridge.CallStatic<bool>("exit", activity);
    }

    public void Pay_ShowMoreGames()
    {
        payBridge.CallStatic("showMoreGames", activity);
    }

    public string Pay_GetUMengChannelID()
    {
        return payBridge.CallStatic<string>("getChannelID");
    }

    public string Pay_GetUMengMainChannelID()
    {
        return payBridge.CallStatic<string>("getMainChannelID");
    }

    public int Pay_GetActivePluginID()
    {
        // Payment compares this int against its PAYMENT_ constants, 1 to 4; any other value falls
        // to its default plugin.
        return payBridge.CallStatic<int>("getActivePluginID");
    }

    /// <summary>
    /// Starts an order; the result comes back later as onPayResult on the object tagged ObjPay.
    /// </summary>
    public void Pay_Order(string arg0, string arg1, string arg2, string arg3)
    {
        // The activity goes ahead of the four strings, which pass through in order and are not
        // read on this side.
        payBridge.CallStatic("order", activity, arg0, arg1, arg2, arg3);
    }
    #endregion

    #region UMeng
    public void UMeng_OnEvent(string eventId, string label)
    {
        statBridge.CallStatic("onEvent", eventId, label);
    }

    public void UMeng_ShowFeedBack()
    {
        statBridge.CallStatic("showFeedBack", activity);
    }

    public void UMeng_StartLevel(string level)
    {
        statBridge.CallStatic("startLevel", level);
    }

    public void UMeng_FinishLevel(string level)
    {
        statBridge.CallStatic("finishLevel", level);
    }

    public void UMeng_FailLevel(string level)
    {
        statBridge.CallStatic("failLevel", level);
    }

    public void UMeng_SetPlayerLevel(int level)
    {
        // The int is passed as is to the Java setPlayerLevel.
        statBridge.CallStatic("setPlayerLevel", level);
    }

    public void UMeng_Pay(double money, double coins, int source)
    {
        // Java chooses between its two pay methods by the count and types of these arguments, so
        // turning a double into an int here can reach a different method or none.
        statBridge.CallStatic("pay", money, coins, source);
    }

    public void UMeng_Pay(double money, string tranId, int price_type, double quantity, int source)
    {
        // Five arguments here against three in the other overload; the string transaction id and
        // the int price type are what tell them apart.
        statBridge.CallStatic("pay", money, tranId, price_type, quantity, source);
    }

    public void UMeng_Buy(string item, int amount, double price)
    {
        statBridge.CallStatic("buy", item, amount, price);
    }

    public void UMeng_Use(string item, int amount, double price)
    {
        statBridge.CallStatic("use", item, amount, price);
    }

    public void UMeng_Bonus(string item, int amount, double price, int bonusType)
    {
        statBridge.CallStatic("bonus", item, amount, price, bonusType);
    }

    public void UMeng_FlushData()
    {
        statBridge.CallStatic("flushData");
    }

    public string UMeng_GetConfigParams(string key)
    {
        // The answer for the key comes back from the Java side as a string, with no default
        // applied here.
        return statBridge.CallStatic<string>("getConfigParams", key);
    }
    #endregion

    #region Push
    public bool Push_LaunchedFromPush()
    {
        return pushBridge.CallStatic<bool>("launchedFromPush");
    }

    public void Push_Signin()
    {
        pushBridge.CallStatic("signin");
    }

    public void Push_SetNeedPush(bool needPush)
    {
        pushBridge.CallStatic("setNeedPush", needPush);
    }

    public void Push_SetSigninCount(int count)
    {
        pushBridge.CallStatic("setSigninCount", count);
    }

    public void Push_SetSigninType(string type)
    {
        pushBridge.CallStatic("setSigninType", type);
    }

    public void Push_SetUserName(string userName)
    {
        pushBridge.CallStatic("setUserName", userName);
    }
    #endregion
}
