/// <summary>
/// 物品类型表：ShopInfo 以下标查找，下标即 tId
/// </summary>
public class TypeInfoData
{
    public static readonly TypeInfo[] typeInfoList = new TypeInfo[0];

    /// <summary>
    /// 奖励物品类型，下标即类型 (Constant.ITEM_TYPE)；0 不是类型
    /// </summary>
    public static readonly TypeInfo[] ItemAward = new TypeInfo[]
    {
        null,
        new TypeInfo((int)Constant.ITEM_TYPE.type_coin, 0, 0),
        new TypeInfo((int)Constant.ITEM_TYPE.type_ration, 0, 0),
        new TypeInfo((int)Constant.ITEM_TYPE.type_n2o, 0, 0),
    };
}
