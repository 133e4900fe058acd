/// <summary>
/// 车漆信息
/// </summary>
public class PaintInfo
{
    private int _paintId;
    private bool _available;

    public PaintInfo(int paintId, bool available)
    {
        _paintId = paintId;
        _available = available;
    }

    public int paintId
    {
        get { return _paintId; }
    }

    public bool available
    {
        get { return _available; }
    }
}
