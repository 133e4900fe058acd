/// <summary>
/// 礼包信息模型
/// </summary>
public class GiftInfoModel
{
    /// <summary>
    /// 首充礼包的编号
    /// </summary>
    private const int FIRST_PAY_GIFT_ID = 1;

    /// <summary>
    /// 超值礼包的编号, after the first-pay gift as GiftInfo.TypeEnum lists them (testcar, firstpay, superpack)
    /// </summary>
    private const int SUPER_GIFT_ID = 2;

    /// <summary>
    /// Built from the saved data on every call, so it shows whether the gift was received.
    /// </summary>
    public static GiftInfo GetFirstPayGiftInfo()
    {
        return new GiftInfo(FIRST_PAY_GIFT_ID);
    }

    public static GiftInfo GetSuperGiftInfo()
    {
        return new GiftInfo(SUPER_GIFT_ID);
    }

    /// <summary>
    /// A level offers its gift (after a win, or else after a loss) until it has been shown there.
    /// </summary>
    public static bool NeedShowGift(LevelInfo level, bool afterWin)
    {
        return !GameSettings.GetLevelShowedGift(level.levelId, afterWin ? 1 : 0);
    }
}
