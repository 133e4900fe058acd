/*
 * Sells coin packs for diamonds as daily tiers, one tier per purchase, and keeps the day's count
 * in PlayerPrefs. Init loads the coin packs as the tiers and calls CheckDateModifiedAndReset. That
 * method resets the count when the stored date is before today, reloads it otherwise, and shows
 * the current tier. BuyRequest rechecks the date, spends the tier's diamonds, adds its coins and
 * calls RequestCallbak, which saves the new count and date and refreshes the view. The callback
 * given to Init runs on each refresh.
 */
using UnityEngine;
using System;

using ObsaRix.AES;
using SimpleJSON;

public class ItemTeamBonusWidget : AbstractWidget
{
	//---
	private const string TagTeamBonus = "TagTeamBonus";
	private const string TagTeamBonusBuyCountToday = "TagTeamBonusBuyCountToday";
	//---
	//---
	private AbstractController context = null;
	//---
	private ShopInfo[] shopInfos;
	private int index;
	private int sizeOfArray;
	private int bonusCount;
	//---
	//
	public UILabel priceDiamond;
	public UILabel priceCoin;
	public UILabel lblBuyCount;
	public ImageButtonWidget btnBuy;

	public UIEventListener.VoidDelegate onBuyCallback = null;


	//---
	//---
	public void BuyRequest(GameObject go)
	{
		// Rechecking first means a widget left open past midnight starts again from tier 0.
		CheckDateModifiedAndReset();
		if(bonusCount >= shopInfos.Length)
		{
			return;
		}
		// Today's tier is paid in diamonds, its price, for its count of coins; with too few
		// diamonds nothing changes.
		BuyInfo tier = shopInfos[bonusCount].buyInfo;
		if(GameSettings.SubCountDiamond(tier.Price))
		{
			GameSettings.AddCountCoin(tier.CountPerTicket);
			RequestCallbak(tier.Name);
		}
	}
	
	private void RequestCallbak(string str)
	{
		ToastWidget.Toast(GameObject.FindGameObjectWithTag("ViewActivity"), str);
		// The count is saved before the date. The recheck that follows reloads this same count,
		// because the stored date is now today.
		bonusCount++;
		PlayerPrefs.SetInt(TagTeamBonusBuyCountToday, bonusCount);
		PlayerPrefs.SetString(TagTeamBonus, System.DateTime.Now.Date.ToString());
		this.onBuyCallback(null);
		CheckDateModifiedAndReset();
		UMengConstant.CheckTeamBonusDailyCount(bonusCount);
	}
	//---

	//---
	public void Init(AbstractController context, UIEventListener.VoidDelegate callback)
	{
		this.context = context;
		this.onBuyCallback = callback;
		// The day's tiers are the shop's coin packs, one after another.
		shopInfos = ShopInfoManager.GetShopInfoByShopType(ShopInfoManager.ShopType.SHOP_COIN.ToString()).ToArray();
		CheckDateModifiedAndReset();
		SetDelegate(BuyRequest);
	}

	private void CheckDateModifiedAndReset()
	{
		DateTime now = System.DateTime.Now.Date;
		// With no stored date, the default is today, so a first run reads the saved count, which
		// defaults to zero.
		DateTime time = System.DateTime.Parse(PlayerPrefs.GetString(TagTeamBonus, now.ToString()));
		Debug.Log (now.ToString());
		Debug.Log (time.ToString());
		// Only an earlier stored date resets the count. A stored date later than today also keeps
		// the saved count.
		if(time.CompareTo(now) < 0)
		{
			bonusCount = 0;
			PlayerPrefs.SetString(TagTeamBonus, now.ToString());
			PlayerPrefs.SetInt(TagTeamBonusBuyCountToday, bonusCount);
		}
		else
		{
			bonusCount = PlayerPrefs.GetInt(TagTeamBonusBuyCountToday, 0);
		}
		lblBuyCount.text = bonusCount.ToString();

		// When every tier is used, the button is hidden and the last tier's price stays shown.
		if(bonusCount >= shopInfos.Length)
		{
			btnBuy.gameObject.SetActive(false);
			// The label named priceCoin shows CountPerTicket, the amount received, not a price.
			priceDiamond.text = shopInfos[shopInfos.Length - 1].buyInfo.Price.ToString();
			priceCoin.text = shopInfos[shopInfos.Length - 1].buyInfo.CountPerTicket.ToString();
		}
		else
		{
			btnBuy.gameObject.SetActive(true);
			priceDiamond.text = shopInfos[bonusCount].buyInfo.Price.ToString();
			priceCoin.text = shopInfos[bonusCount].buyInfo.CountPerTicket.ToString();
		}

		this.onBuyCallback(null);
	}

	public static ItemTeamBonusWidget Create(AbstractController context, GameObject parent, UIEventListener.VoidDelegate callback)
	{
		
		GameObject	inst = (GameObject) GameObject.Instantiate(Resources.Load("Prefab/Component/ItemTeamBonus"));
		inst.transform.parent = parent.transform;
		inst.transform.localPosition = new Vector3(0, -30, 0);
		inst.transform.localScale = new Vector3(1, 1, 1);
		inst.transform.localEulerAngles = (parent.transform.localEulerAngles);
		
		inst.GetComponent<ItemTeamBonusWidget>().Init(context, callback);
		
		return inst.GetComponent<ItemTeamBonusWidget>();
	}
	//---
}
