/// <summary>
/// 礼包信息
/// </summary>
public class GiftInfo
{
    private int _id;
    private bool _got;

    public GiftInfo(int id)
    {
        _id = id;
        _got = GameSettings.GetGiftGot(this);
    }

    public int id
    {
        get { return _id; }
    }

    public bool got
    {
        get { return _got; }
        set { _got = value; }
    }
}
