/// <summary>
/// 礼包里的一项: its image and count.
/// </summary>
public class GiftItemInfo
{
    public string img;
    public int count;
}
