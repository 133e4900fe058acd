/*
 * Builds one coin or N2O tile for a store page from a ShopInfo and sends its purchase through
 * BuyInfoModel. Create picks the prefab by shop type, places the tile by its index and calls Init,
 * which keeps the context and callback and fills the labels. Start binds Click. When BuyInfoModel
 * calls back, RequestCallbak plays a sound, shows a toast and calls the callback that was given to
 * Init.
 */
using UnityEngine;
using System;

using ObsaRix.AES;
using SimpleJSON;

public class ItemNewStoreGoodsWidget : AbstractWidget
{	

	//---
	private AbstractController context = null;
	private ShopInfo shopInfo = null;

	private BuyInfo buyInfo = null;

	//---
	public UILabel lblValue;
	public UILabel lblLabel;
	public GameObject discountGameObj;
	public UILabel labelDiscount;
	public AudioClip sndBuy;

	private int index;
	private int sizeOfArray;
	private UIEventListener.VoidDelegate clickDeletegate;
	//---
	
	//---
	// Use this for initialization
	public override void Start () 
	{
		base.Start();
		SetDelegate(Click);
	}
	//---

	//---
	private void Click(GameObject uiRoot) 
	{
		// The price passed is the BuyInfo's own Price, and RequestCallbak receives the string that
		// it then toasts.
		BuyInfoModel.Buy(this.buyInfo, this.buyInfo.Price, context, this.RequestCallbak, null);
	}
	
	private void RequestCallbak(string str)
	{
		AudioUtil.PlaySoundEffect(sndBuy);
		ToastWidget.Toast(GameObject.FindGameObjectWithTag("PanelRoot"), str);
		// Init must run before any buy, because the delegate stored by Init is called here with
		// null.
		this.clickDeletegate (null);
		Debug.Log("Buy Success");
	}
	//---

	//---
	public void Init(AbstractController context, ShopInfo shopInfo, int index,UIEventListener.VoidDelegate callbak)
	{
		this.context = context;
		this.shopInfo = shopInfo;
		this.buyInfo = shopInfo.buyInfo;
		this.index = index;
		this.clickDeletegate = callbak;
		RefreshView();
	}

	void RefreshView()
	{	
		// The amount is divided by 100 before formatting, so an amount of 600 is passed to the
		// format string as 6.
		lblLabel.text = String.Format(i18n.GetString(358), shopInfo.amount / 100f);
		lblValue.text = "x" + shopInfo.limitedDailyCount.ToString();

		if(shopInfo.originalprice == null)
		{
			discountGameObj.SetActive(false);
		}
		labelDiscount.text = String.Format(i18n.GetString(191),shopInfo.originalprice);
	}
	//---

	//---
	public static ItemNewStoreGoodsWidget Create(AbstractController context, GameObject parent, ShopInfo shopInfo, int index,UIEventListener.VoidDelegate callbak)
	{
		GameObject inst = null;
		if(shopInfo.shopType.Equals(ShopInfoManager.ShopType.SHOP_COIN.ToString()))
		{
			inst = (GameObject) GameObject.Instantiate(Resources.Load("Prefab/Component/ItemNewStoreGoodsCoin"));
		}
		else if(shopInfo.shopType.Equals(ShopInfoManager.ShopType.SHOP_N2O.ToString()))
		{
			inst = (GameObject) GameObject.Instantiate(Resources.Load("Prefab/Component/ItemNewStoreGoodsN2O"));
		}
		else
		{
			// Any other shop type gets no tile, and the caller receives null.
			return null;
		}

		inst.transform.parent = parent.transform;
		// Each step of index moves the tile 42 to the right and 158 up. For example, index 2 is
		// placed at (38, 146).
		inst.transform.localPosition = new Vector3(-46 + index * 42, -170 + index * 158, 0);
		inst.transform.localScale = new Vector3(1, 1, 1);
		inst.transform.localEulerAngles = (parent.transform.localEulerAngles);
		
		inst.GetComponent<ItemNewStoreGoodsWidget>().Init(context, shopInfo, index,callbak);
		
		return inst.GetComponent<ItemNewStoreGoodsWidget>();
	}
	//---
}
