/// <summary>
/// The phone's SDK as the game sees it: system (Sys_), pay channel (Pay_), analytics (UMeng_)
/// and push (Push_) calls. PlatformUtil.Platform holds the one instance.
/// </summary>
public interface PlatformInterface
{
    // System
    string Sys_GetModel();
    string Sys_GetVersionName();
    string Sys_GetIMSI();
    void Sys_CopyText(string text);
    void Sys_Comment();
    void Sys_CallPhone(string numString);

    // Pay channel
    bool Pay_getSettingMoreGames();
    bool Pay_Exit();
    void Pay_ShowMoreGames();
    string Pay_GetUMengChannelID();
    string Pay_GetUMengMainChannelID();
    int Pay_GetActivePluginID();
    void Pay_Order(string arg0, string arg1, string arg2, string arg3);

    // Analytics
    void UMeng_OnEvent(string eventId, string label);
    void UMeng_ShowFeedBack();
    void UMeng_StartLevel(string level);
    void UMeng_FinishLevel(string level);
    void UMeng_FailLevel(string level);
    void UMeng_SetPlayerLevel(int level);
    void UMeng_Pay(double money, double coins, int source);
    void UMeng_Pay(double money, string tranId, int price_type, double quantity, int source);
    void UMeng_Buy(string item, int amount, double price);
    void UMeng_Use(string item, int amount, double price);
    void UMeng_Bonus(string item, int amount, double price, int bonusType);
    void UMeng_FlushData();
    string UMeng_GetConfigParams(string key);

    // Push
    bool Push_LaunchedFromPush();
    void Push_Signin();
    void Push_SetNeedPush(bool needPush);
    void Push_SetSigninCount(int count);
    void Push_SetSigninType(string type);
    void Push_SetUserName(string userName);
}
