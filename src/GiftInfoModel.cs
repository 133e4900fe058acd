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
    /// Built from the saved data on every call, so it shows whether the gift was received.
    /// </summary>
    public static GiftInfo GetFirstPayGiftInfo()
    {
        return new GiftInfo(FIRST_PAY_GIFT_ID);
    }
}
