/// <summary>
/// 物品类型表：ShopInfo 以下标查找，下标即 tId
/// </summary>
public class TypeInfoData
{
    public static readonly TypeInfo[] typeInfoList = new TypeInfo[0];
}
