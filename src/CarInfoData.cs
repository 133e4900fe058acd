/// <summary>
/// 赛车数据表
/// </summary>
public class CarInfoData
{
    public static readonly CarInfo[] carInfos = new CarInfo[]
    {
        new CarInfo(0, 255, new CarBrand("Brand01")),
    };
}
