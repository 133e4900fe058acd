using UnityEngine;

/// <summary>
/// 车漆信息
/// </summary>
public class PaintInfo
{
    private int _paintId;
    private bool _available;
    private Color _color;
    private int _nameId;
    private Price _price;

    /// <summary>
    /// An available paint is sold: it stays locked until bought at its price.
    /// </summary>
    public PaintInfo(int paintId, bool available, Color color, int nameId, BuyInfo price)
    {
        _paintId = paintId;
        _available = available;
        _color = color;
        _nameId = nameId;
        _price = new Price();
        _price.buyInfo = price;
    }

    public int paintId
    {
        get { return _paintId; }
    }

    public bool available
    {
        get { return _available; }
    }

    // 颜色
    public Color color
    {
        get { return _color; }
    }

    // 是否锁定
    public bool locked
    {
        get { return GameSettings.GetPaintLocked(this); }
    }

    // 名称
    public string name
    {
        get { return i18n.GetString(_nameId); }
    }

    // 价格
    public Price price
    {
        get { return _price; }
    }

    /// <summary>
    /// A coin price (priceKind 1) is taken from the balance, then the paint unlocks, the car keeps it if it
    /// wears it, and del runs. Too few coins change nothing; the paint table sells for coins only.
    /// </summary>
    public void UnlockPaint(AbstractController controller, UIEventListener.VoidDelegate del)
    {
        if (_price.buyInfo.priceKind == 1 && GameSettings.SubCountCoin(_price.buyInfo.Price))
        {
            PlayerPrefs.SetInt(Constant.GetKeyCarPaintLocked(_paintId), -1);
            CarInfo car = CarInfoManager.GetCurrentCarInfo();
            car.ChangePaint(car.paintIndex);
            del(null);
        }
    }

    /// <summary>
    /// 价格: what a locked paint is bought with.
    /// </summary>
    public class Price
    {
        public BuyInfo buyInfo;
    }
}
