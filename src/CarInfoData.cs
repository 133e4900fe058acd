using UnityEngine;

/// <summary>
/// 赛车数据表
/// </summary>
public class CarInfoData
{
    public static readonly CarInfo[] carInfos = new CarInfo[]
    {
        new CarInfo(0, 255, new CarBrand("Brand01"), new PaintInfo[]
        {
            new PaintInfo(0, false, new Color(1f, 1f, 1f), 0, null),
            new PaintInfo(1, false, new Color(1f, 0f, 0f), 0, null),
            new PaintInfo(2, true, new Color(0f, 0f, 1f), 0, new BuyInfo(0, 1, string.Empty, 2000, 100, 0, 0, null, null) { priceKind = 1 }),
        }),
        // The shop's cars 1 to 15 (ShopInfoData), which the loss advice offers in turn; their texts and art are not shipped.
        new CarInfo(1), new CarInfo(2), new CarInfo(3), new CarInfo(4), new CarInfo(5), new CarInfo(6), new CarInfo(7), new CarInfo(8),
        new CarInfo(9), new CarInfo(10), new CarInfo(11), new CarInfo(12), new CarInfo(13), new CarInfo(14), new CarInfo(15),
    };
}
