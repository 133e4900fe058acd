/// <summary>
/// 物品图片名的前缀
/// </summary>
public class GameData
{
    public enum ItemImgEnum
    {
        item_CAR_,
    }
}
