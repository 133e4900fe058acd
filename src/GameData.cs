/// <summary>
/// 物品图片名的前缀
/// </summary>
public class GameData
{
    /// <summary>
    /// The prefix that an item type's name takes to become its icon's sprite name.
    /// </summary>
    public const string DifferentiateIconNamePrefix = "item_";

    /// <summary>
    /// The item types, compared by name with the types that the data tables hold.
    /// </summary>
    public enum ItemTypeEnum
    {
        coin,
        magnet,
        diamond,
        gas,
        n2o,
        dash,
        car,
    }

    public enum ItemImgEnum
    {
        item_coin,
        item_diamond,
        item_gas,
        item_n2o,
        item_dash,
        item_magnet,
        item_CAR_,
    }
}
