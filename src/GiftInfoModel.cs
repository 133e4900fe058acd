/// <summary>
/// 礼包信息模型
/// </summary>
public class GiftInfoModel
{
    /// <summary>
    /// 试驾礼包的编号
    /// </summary>
    private const int TEST_CAR_GIFT_ID = 0;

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

    /// <summary>
    /// The pack of the car under test drive: the car itself, paid in yuan (cents, as the shop's
    /// yuan prices), while the two hours of the drive run.
    /// </summary>
    public static GiftInfo GetTestCarGiftInfo()
    {
        GiftInfo info = Texts(new GiftInfo(TEST_CAR_GIFT_ID), " {0}");
        info.originalPrice = 1200;
        info.buyInfo = PackBuyInfo(info, GameData.ItemTypeEnum.car, GameSettings.testCarId, 600);
        info.items.Add(Item("CAR_" + GameSettings.testCarId, 1));
        return info;
    }

    /// <summary>
    /// The value pack of the result screen: coins, paid in yuan, shown apart from the items.
    /// </summary>
    public static GiftInfo GetSuperGiftInfo()
    {
        GiftInfo info = Texts(new GiftInfo(SUPER_GIFT_ID), " {0} {1}");
        info.originalPrice = 3000;
        info.buyInfo = PackBuyInfo(info, GameData.ItemTypeEnum.coin, 100000, 1000);
        info.items.Add(Item(GameData.ItemTypeEnum.coin.ToString(), 100000));
        return info;
    }

    /// <summary>
    /// The buy button's text of the pack.
    /// </summary>
    public static string GetLabelText(GiftInfo info)
    {
        return i18n.GetString(GIFT_TEXT_ID + info.id * 10 + 3);
    }

    /// <summary>
    /// Each pack's texts are the i18n ids 52000 + 10 * id: title, description, tip, button; the tip
    /// is a format, and slots are the places the pop-up fills in it.
    /// </summary>
    private const int GIFT_TEXT_ID = 52000;

    private static GiftInfo Texts(GiftInfo info, string slots)
    {
        info.title = i18n.GetString(GIFT_TEXT_ID + info.id * 10);
        info.description = i18n.GetString(GIFT_TEXT_ID + info.id * 10 + 1);
        info.tipFormat = i18n.GetString(GIFT_TEXT_ID + info.id * 10 + 2) + slots;
        return info;
    }

    /// <summary>
    /// A pack's order in yuan (pay type 2, price kind 0) for count of the goods; its buy id follows
    /// the shop's rows (BuyId0..72).
    /// </summary>
    private static BuyInfo PackBuyInfo(GiftInfo info, GameData.ItemTypeEnum goods, int count, int price)
    {
        BuyInfo buyInfo = new BuyInfo(ShopInfoData.RowCount + info.id, count, info.title, price, -1, 0, 2, null, null);
        buyInfo.tid = goods.ToString();
        return buyInfo;
    }

    private static GiftItemInfo Item(string img, int count)
    {
        GiftItemInfo item = new GiftItemInfo();
        item.img = img;
        item.count = count;
        return item;
    }

    /// <summary>
    /// A level offers its gift (after a win, or else after a loss) until it has been shown there.
    /// </summary>
    public static bool NeedShowGift(LevelInfo level, bool afterWin)
    {
        return !GameSettings.GetLevelShowedGift(level.levelId, afterWin ? 1 : 0);
    }
}
