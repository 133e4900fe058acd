using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 礼品信息管理类
/// </summary>
public class ShopInfoManager
{
	/// <summary>
	/// 商店类型
	/// </summary>
	public enum ShopType
	{
		SHOP_COIN, // 金币
		SHOP_N2O, // N2O
		SHOP_CAR, // 赛车
		SHOP_URD, // 震荡波
		SHOP_PNT, // 穿甲弹
		SHOP_CPT, // 电容炸弹
		SHOP_TKT // 门票
	}

	/// <summary>
	/// 以商店类型为键，其对应的商品数组为值的字典
	/// </summary>
	private static Dictionary<string, List<ShopInfo>> shopInfoDict = new Dictionary<string, List<ShopInfo>>();

	/// <summary>
	/// 初始化
	/// </summary>
	public static void Init()
	{
		// The product table is chosen by payment channel first, so grouping below reads the list
		// for the current channel.
		LoadShopData();
		shopInfoDict.Clear();

		int index = 0;
		string curType = ShopType.SHOP_COIN.ToString();
		List<ShopInfo> subList = new List<ShopInfo>();
		// Rows are grouped into runs of equal ShopType, assuming the table is sorted by type; the
		// last run is added at the last row.
		while(index < ShopInfoData.RowCount)
		{
			if(!curType.Equals(ShopInfoData.Items[index].shopType))
			{
				// A type appearing in two separate runs would hit Add with a duplicate key and
				// throw.
				shopInfoDict.Add(curType, subList);
				curType = ShopInfoData.Items[index].shopType;
				subList = new List<ShopInfo>();
			}
			subList.Add(ShopInfoData.Items[index]);
			if(index == ShopInfoData.RowCount - 1)
			{
				shopInfoDict.Add(curType, subList);
			}
			index++;
		}
	}

	/// <summary>
	/// 获取商品信息列表
	/// </summary>
	/// <returns>商品信息列表</returns>
	/// <param name="shopType">商店类型</param>
	public static List<ShopInfo> GetShopInfoByShopType(string shopType)
	{
		if(shopInfoDict.ContainsKey(shopType))
		{
			return shopInfoDict[shopType];
		}
		// An unknown type yields a new empty list, never null.
		return new List<ShopInfo>();
	}

	/// <summary>
	/// 获取所需货币最少的商品信息
	/// </summary>
	/// <returns>所需货币最少的商品信息</returns>
	/// <param name="shopType">商店类型</param>
	/// <param name="lackCurrency">缺少货币</param>
	public static ShopInfo GetSuitedShopInfo(string shopType, int lackCurrency)
	{
		// Zero or negative shortfall means nothing needs buying.
		if(lackCurrency <= 0)
		{
			return null;
		}
		List<ShopInfo> shopInfoList = GetShopInfoByShopType(shopType);
		for(int index = 0; index < shopInfoList.Count; index++)
		{
			Debug.Log("lackCurrency : " + lackCurrency + " , info.count : " + shopInfoList[index].limitedDailyCount);
			// Returns the first product whose price covers the shortfall, so lists are expected in
			// ascending price order; with prices 10, 50, 100 and a shortfall of 40 the 50 entry is
			// picked.
			if(shopInfoList[index].limitedDailyCount >= lackCurrency)
			{
				return shopInfoList[index];
			}
		}
		// For coins, when no product covers the shortfall, the last (largest) entry is offered
		// instead; an empty coin list would throw here.
		if(shopType == ShopType.SHOP_COIN.ToString())
		{
			return shopInfoList[shopInfoList.Count - 1];
		}

		return null;
	}

	/// <summary>
	/// 载入商店数据
	/// </summary>
	private static void LoadShopData()
	{
		// Alipay and WeChat share one table; Alipay also records a first-entry analytics event.
		// Any other channel leaves the list as it was.
		switch(Payment.CurrentPayment)
		{
			case Payment.PAYMENT_MM:
				ShopInfoData.Items = ShopInfoMMData.Items;
				break;
			case Payment.PAYMENT_IOS:
				ShopInfoData.Items = ShopInfoIOSData.Items;
				break;
			case Payment.PAYMENT_ALIPAY:
				UMengConstant.CheckFirstIntoAlipay();
				ShopInfoData.Items = ShopInfoAXData.Items;
				break;
			case Payment.PAYMENT_WECHAT:
				ShopInfoData.Items = ShopInfoAXData.Items;
				break;
			default:
				break;
		}
	}
}
