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

    /// <summary>
    /// 可领取: after the first charge, until the gift is received.
    /// </summary>
    public bool CanReceive
    {
        get { return GameSettings.isCharged == 1 && !_got; }
    }
}
