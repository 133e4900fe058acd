/*
 * Holds one shop entry's fields and a BuyInfo built from them, which the store tiles use to buy
 * and to display. Both constructors store the fields and then call BuildObject. The copy
 * constructor recovers the item and price types through TypeInfoData lookups. The properties
 * expose the fields read-only.
 */
using System.Runtime.CompilerServices;
using LitJson;
using UnityEngine;

public class ShopInfo 
{
	//---
	private int enable;
	private int _cashMoneyType;
	private int _tId;
	private string _shopType;
	private string _searchKey;
	private bool _hasDiscount;
	private int itemType;
	private int _amount;
	private int? _originalprice;
	private int price;
	private int _limitedDailyCount;
	private int _restoreType;
	private BuyInfo _buyInfo;
	
	
	public ShopInfo(int enable, int cashMoneyType, int tId, string shopType, string searchKey, int hasDiscount, int itemType, int amount, int? originalprice, int price, int limitedDailyCount, int? restoreTimes, int? categoryId, int? bonusRatio, int? plural, int validUntil, string payType, int restoreType, int paymentItem) 
	{
		this.enable = enable;
		this._cashMoneyType = cashMoneyType;
		this._tId = tId;
		this._shopType = shopType;
		this._searchKey = searchKey;
		// Any value other than 1 counts as no discount.
		this._hasDiscount = hasDiscount == 1;
		this.itemType = itemType;
		this._amount = amount;
		this._originalprice = originalprice;
		this.price = price;
		this._limitedDailyCount = limitedDailyCount;
		this._restoreType = paymentItem;
		
		BuildObject();
	}

	public ShopInfo(ShopInfo source) 
	{
		enable = source.EnableFlag;
		_cashMoneyType = source.cashMoneyType;
		_tId = source.tId;
		_shopType = source.shopType;
		_searchKey = source.searchKey;
		_hasDiscount = source._hasDiscount;
		// itemType and price come back as the tId of the TypeInfo at their index, so they keep
		// their values only when each list entry's tId equals its index.
		itemType = source.itemInfo.tId;
		_amount = source.amount;
		_originalprice = source.originalprice;
		price = source.itemPrice.tId;
		_limitedDailyCount = source.limitedDailyCount;
		_restoreType = source.restoreType;
		
		BuildObject();
	}

	/// <summary>
	/// A null original price is passed to BuyInfo as -1.
	/// </summary>
	private void BuildObject()
	{
		// The BuyInfo is rebuilt from these fields each time, so a copy gets its own instance. It
		// gives limitedDailyCount of the shop type's goods for amount: cents of yuan when itemType
		// is 0 (pay type 2), coins when it is 1 (pay type 0).
		_buyInfo = new BuyInfo(enable, _limitedDailyCount, string.Empty, _amount, _originalprice ?? -1, itemType, itemType == 0 ? 2 : 0, null, null);
		// The first five characters are dropped whatever they are, so SHOP_COIN gives coin. A shop
		// type shorter than five characters throws.
		_buyInfo.tid = _shopType.Substring("SHOP_".Length).ToLower();
		// Name and categoryName are looked up as i18n string ids from tId and restoreType.
		_buyInfo.Name = i18n.GetString(_tId);
		_buyInfo.categoryName = i18n.GetString(_restoreType);
	}
	
	//---
	public BuyInfo buyInfo
	{
		get
		{
			return _buyInfo;
		}
	}

	public int EnableFlag
	{
		get
		{
			return enable;
		}
	}
	
	public int cashMoneyType
	{
		get
		{
			return _cashMoneyType;
		}
	}

	public int tId
	{
		get
		{
			return _tId;
		}
	}
	
	public string shopType
	{
		get
		{
			return _shopType;
		}
	}

	public string searchKey
	{
		get
		{
			return _searchKey;
		}
	}
	
	public int restoreType
	{
		get
		{
			return _restoreType;
		}
	}
	
	public bool hasDiscount
	{
		get
		{
			return _hasDiscount;
		}
	}

	public TypeInfo itemInfo
	{
		get
		{
			// itemType and price index TypeInfoData.typeInfoList directly, so both must lie within
			// its range.
			return TypeInfoData.typeInfoList[itemType];
		}
	}
	
	public int amount
	{
		get
		{
			return _amount;
		}
	}
	
	public TypeInfo itemPrice
	{
		get
		{
			return TypeInfoData.typeInfoList[price];
		}
	}

	public int limitedDailyCount
	{
		get
		{
			return _limitedDailyCount;
		}
	}

	public int? originalprice
	{
		get
		{
			return _originalprice;
		}
	}
		
}
