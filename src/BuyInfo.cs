/// <summary>
/// Describes one purchasable entry: an id, a quantity per ticket, a display name, a price with its
/// unit, and optional display attributes such as discount, hot-sale and charge tip. The full
/// constructor sets the read-only values (id, count, price, tip source fields) once and turns
/// absent optional arguments into -1, while the remaining properties stay settable afterwards.
/// PayType is not stored directly: it is derived from the symbol type and money type on first read
/// and then cached.
/// </summary>
public class BuyInfo
{
	// 购买Id
	private int buyId;
    public int BuyId
    {
        get { return buyId; }
    }
	
 
	// 每张票可以买的数量
	private int countPerTicket;
    public int CountPerTicket
    {
        get { return countPerTicket; }
    }
	
    // 名称
    private string name;
    public string Name
    {
        get { return name; }
        set { name = value; }
    }

    // 分类名称
    private string _categoryName;
    public string categoryName
    {
        get { return _categoryName; }
        set { _categoryName = value; }
    }

	// 价格的单位：0 为以分计的真实货币，1 为金币
	private int _priceKind;
    public int priceKind
    {
        get { return _priceKind; }
        set { _priceKind = value; }
    }

	// 用于表面显示的价格
	private int price;
    public int Price
    {
        get { return price; }
    }
	
	// 原价系数（百分比）
	private int originalPriceRate;
    public int OriginalPriceRate
    {
        get { return originalPriceRate; }
        set { originalPriceRate = value; }
    }
	
	// 货币符号的类型
	private int priceSymbolType; 
    public int PriceSymbolType
    {
        get { return priceSymbolType; }
        set { priceSymbolType = value; }
    }
    
    // 修改为从buyConst表中读取该字段
    private int moneyType;
    public int MoneyType
    {
        get { return moneyType; }
        set { moneyType = value; }
    }

    // 促销系数：普通优惠的百分比（5折优惠：50）
    private int discountRate;
    public int DiscountRate
    {
        get { return discountRate; }
        set { discountRate = value; }
    }

    // 是否热销
    private int hotSale;
    public int HotSale
    {
        get { return hotSale; }
        set { hotSale = value; }
    }

	// 充值后的友情提示
	private string chargeTip;
    public string ChargeTip
    {
        get { return chargeTip; }
    }

	/// <summary>
	/// -1 means "not yet derived"; PayType fills it in on first read.
	/// </summary>
	private int payType = -1;
	/// <summary>
	/// 货币类型。0：游戏币；1：真实货币钻石；2：真实货币元
	/// </summary>
    public int PayType
    {
        get
        {
            // A non-negative result is cached, so later changes to PriceSymbolType or MoneyType no
            // longer alter it. If MoneyType is -1 (absent), the derived value is also -1, nothing
            // sticks, and the check reruns on every read.
            if (payType < 0)
            {
                // Symbol types 2 and 4 force 1 regardless of MoneyType: symbolType 4 with money 0
                // gives 1, while symbolType 3 with money 0 gives 0.
                if (priceSymbolType == 2 || priceSymbolType == 4)
                {
                    payType = 1;
                }
                else {
                    payType = moneyType;
                }
            }

            return payType;
        }
    }

    // 充值动画路径
    private string chargeAnimPath;
    public string ChargeAnimPath
    {
        get { return chargeAnimPath; }
        set { chargeAnimPath = value; }
    }

    // 物品种类: the kind of goods by name, compared with the GameData.ItemTypeEnum names
    private string _tid;
    public string tid
    {
        get { return _tid; }
        set { _tid = value; }
    }

    /// <summary>
    /// Leaves every field at its default (0 or null); PayType then sees symbol type 0 and money
    /// type 0 and returns 0.
    /// </summary>
    public BuyInfo()
    {
    }

	/// <summary>
	/// 初始化充值项.
	/// </summary>
	/// <param name="id">BuyConst中key值</param>
	/// <param name="count">每张票可以买的数量.</param>
	/// <param name="itemName">名称.</param>
	/// <param name="itemPrice">对应的价格.</param>
	/// <param name="originalRate">原价.</param>
	/// <param name="symbolType">货币符号的类型.</param>
	/// <param name="money">货币类型，没有时为-1.</param>
	/// <param name="discount">促销系数，没有时为-1.</param>
	/// <param name="hot">是否热销，没有时为-1.</param>
    public BuyInfo(int id, int count, string itemName, int itemPrice, int originalRate, int symbolType, int? money, int? discount, int? hot)
    {
        buyId = id;
        countPerTicket = count;
        name = itemName;
        price = itemPrice;
        originalPriceRate = originalRate;
        priceSymbolType = symbolType;
        // Absent optional values become -1, so callers test these fields for -1 rather than for
        // null.
        moneyType = money.HasValue ? money.Value : -1;
        discountRate = discount.HasValue ? discount.Value : -1;
        hotSale = hot.HasValue ? hot.Value : -1;
    }
}
