using System.Collections.Generic;

/// <summary>
/// 礼品信息模型
/// </summary>
public class ShopInfoModel
{
    /// <summary>
    /// 礼品信息字典，以省份号为键，其所对应的礼品信息数组为值
    /// </summary>
    private static Dictionary<string, ShopInfo[]> _shopInfoList = new Dictionary<string, ShopInfo[]>();

}
