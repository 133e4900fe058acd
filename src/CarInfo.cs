/// <summary>
/// 赛车信息
/// </summary>
public class CarInfo
{
    private int _carId;
    private int _paintIndex;
    private PaintInfo[] _paints;
    private int _name;
    private CarBrand _brand;

    public CarInfo(int carId)
    {
        _carId = carId;
    }

    public CarInfo(int carId, int name, CarBrand brand, PaintInfo[] paints) : this(carId)
    {
        _name = name;
        _brand = brand;
        _paints = paints;
    }

    public string Name
    {
        get { return i18n.GetString(_name); }
    }

    public CarBrand Brand
    {
        get { return _brand; }
    }

    public int carId
    {
        get { return _carId; }
    }

    public int paintIndex
    {
        get { return _paintIndex; }
        set { _paintIndex = value; }
    }

    // 车漆列表
    public PaintInfo[] paints
    {
        get { return _paints; }
    }

    /// <summary>
    /// The car shows the paint at once; it keeps it (saved) only while the paint is not locked.
    /// </summary>
    public void ChangePaint(int index)
    {
        _paintIndex = index;
        if (!_paints[index].locked)
        {
            GameSettings.SetIndexCarPaint(this, index);
        }
    }

    /// <summary>
    /// Unlocks the car at once and saves it; del, when given, runs after.
    /// </summary>
    public void UnlockCarImmediately(UIEventListener.VoidDelegate del)
    {
        GameSettings.UnlockCar(this);
        if (null != del)
        {
            del(null);
        }
    }
}

/// <summary>
/// 赛车品牌: code is the brand's code, which also names its icon ("Icon" + code).
/// </summary>
public class CarBrand
{
    private string _code;

    public CarBrand(string code)
    {
        _code = code;
    }

    public string code
    {
        get { return _code; }
    }
}
