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
            new PaintInfo(2, true, new Color(0f, 0f, 1f), 0, new BuyInfo(0, 1, string.Empty, 2000, 100, 0, 0, null, null) { ࡰ = 1 }),
        }),
    };
}
