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

    /// <summary>
    /// Unlocks the car at once and saves it; del, when given, runs after.
    /// </summary>
    public void UnlockCarImmediately(UIEventListener.VoidDelegate del)
    {
        _locked = false;
        GameSettings.UnlockCar(this);
        if (null != del)
        {
            del(null);
        }
    }
}
