/// <summary>
/// 赛车信息
/// </summary>
public class CarInfo
{
    private int _carId;
    private bool _locked;
    private int _paintIndex;

    public CarInfo(int carId)
    {
        _carId = carId;
    }

    public int carId
    {
        get { return _carId; }
    }

    public bool locked
    {
        get { return _locked; }
        set { _locked = value; }
    }

    public int paintIndex
    {
        get { return _paintIndex; }
        set { _paintIndex = value; }
    }
}
