/*
 * Shows one shop pack as a store tile with its name, category, count and price, and a corner badge
 * with the player's current holding of that kind of item. Create and Create4Scroll each load a
 * different prefab, place the tile by its list position and call Init. A click on the tile or on
 * its buy button sends the BuyInfo to BuyInfoModel.Buy. The reply is toasted on the store view,
 * and then the equip view, every tile registered in the static SavedGoodList and the title bar are
 * refreshed.
 */
using UnityEngine;

using System;
using System.Linq;

using ObsaRix.AES;
using SimpleJSON;


public class ItemStoreGoodsWidget : AbstractWidget
{	
	//---
	private static Color RedColor = new Color(1, 0, 0, 0.6f);
	private static Color BlueColor = new Color(0, 0.4f, 1, 0.6f);
	
	private static Color DiamondLabelColor = new Color(1, 0, 0, 0.6f);
	private static Color DiamondIconColor = new Color(0, 0.4f, 1, 0.6f);
	
	private static string bgLabelList = "bg_label";
	private static string bgLabelList2 = "bg_label2";
	private static string bgLabelCar = "bg_label";
	private static string bgLabelCar2 = "bg_label2";
	
	private static Color colorLabelList = new Color(0.7019608f, 0.21568628f, 0);
	private static Color colorUpList = new Color(1, 1, 1);
	private static Color colorLabelCar = new Color(0.7019608f, 0.21568628f, 0);
	private static Color colorUpCar = new Color(1, 1, 1);
	//---
	
	
	//---
	private AbstractController context = null;
	private ShopInfo shopInfo = null;
	private BuyInfo buyInfo = null;
	/// <summary>
	/// Receives the list index i from Create and Create4Scroll.
	/// </summary>
	private int category;
	//---
	
	//---
	private ItemMarkCornerWidget itemMarkCornerWidget = null;

	/// <summary>
	/// Static, so it is shared by all tiles. A tile is added when its badge is first made, and
	/// nothing in this class removes entries. The refresh loop's null check uses Unity's overloaded
	/// comparison, so it also skips tiles that have been destroyed.
	/// </summary>
	public static BetterList<ItemStoreGoodsWidget>SavedGoodList = new BetterList<ItemStoreGoodsWidget>();
	//---
		
	//---
	public UISprite topButton;
	public UISprite bg;
	public UISprite overlay;
	public UILabel labelTop;
	public UISprite labelBottomButton;
	public UILabel labelBottom;
	public UILabel labelCoins;
	public UILabel labelPrice;
	public IconButtonWidget btnBuy;
	//---

	//---
	// Use this for initialization
	public override void Start () 
	{
		base.Start();
		// Both the whole tile and the buy button lead to BuyRequest.
		UIEventListener.Get(this.gameObject).onClick = BuyRequest;
		btnBuy.SetDelegate(BuyRequest);
	}
	//---
	//---
	public void BuyRequest(GameObject go)
	{
		// Init must run first, because buyInfo is null until then.
		BuyInfoModel.Buy(this.buyInfo, this.buyInfo.Price, context, this.RequestCallbak, null);
	}

	
	private void RequestCallbak(string str)
	{
		ToastWidget.Toast(GameObject.FindGameObjectWithTag("ViewStore"), str);

		GameObject goCarEquip = GameObject.FindGameObjectWithTag("ViewCarEquip");
		if(null != goCarEquip)
		{
			// The equip info is refreshed only when an object tagged ViewCarEquip exists in the
			// scene.
			goCarEquip.GetComponent<CarEquipView>().UpdateEquipInfo(null);
		}
		// Every tile still on screen and every title bar shows the new counts and balances.
		for(int i = 0; i < SavedGoodList.size; i++)
		{
			if(null != SavedGoodList[i])
			{
				SavedGoodList[i].UpdateMarkLabel();
			}
		}
		TitleBarInfoWidget.UpdateDataAfterGetReward();
	}
	//---

	//---
	public void Init(AbstractController context, ShopInfo shopInfo, int category)
	{
		this.context = context;
		this.shopInfo = shopInfo;
		this.buyInfo = shopInfo.buyInfo;
		this.category = category;
		labelTop.text = buyInfo.Name;
		labelBottom.text = buyInfo.categoryName;
		labelCoins.text = "x" + buyInfo.CountPerTicket;
		// A price in yuan is kept in cents and shown as ItemNewStoreGoodsWidget shows it.
		labelPrice.text = buyInfo.PayType == 2 ? String.Format(i18n.GetString(358), buyInfo.Price / 100f) : buyInfo.Price.ToString();
		UpdateMarkLabel();
	}
	//---

	//---
	public void UpdateMarkLabel()
	{
		if(null == this.itemMarkCornerWidget)
		{
			// The badge sits near the bottom-right corner of bg. With bg at (0, 0) and a size of
			// 200x100, it is placed at (90, -45).
			this.itemMarkCornerWidget = ItemMarkCornerWidget.Create(this.gameObject, new Vector3(bg.transform.localPosition.x + bg.width / 2 - 10, bg.transform.localPosition.y - bg.height / 2 + 5, 0), 50);
			// Registration happens only together with the first badge, and the Contains check
			// keeps a tile from being listed twice.
			if(!SavedGoodList.Contains(this))
			{
				SavedGoodList.Add(this);
			}
		}
		// tid holds the shop type with its first five characters removed and lowercased, so
		// SHOP_COIN becomes coin and matches the item type name. A name that matches none of the
		// branches leaves the badge at 0.
		String name = buyInfo.tid.ToString();
		int value = 0;
		if(name.Equals(GameData.ItemTypeEnum.coin.ToString()))
		{
			// Coin and diamond show the player's balance, while the other items show owned counts.
			value = GameSettings.countCoin;
		}
		else if(name.Equals(GameData.ItemTypeEnum.magnet.ToString()))
		{
			value = GameSettings.countMagnet;
		}
		else if(name.Equals(GameData.ItemTypeEnum.diamond.ToString()))
		{
			value = GameSettings.countDiamond;
		}
		else if(name.Equals(GameData.ItemTypeEnum.n2o.ToString()))
		{
			value = GameSettings.countN2O;
		}
		else if(name.Equals(GameData.ItemTypeEnum.dash.ToString()))
		{
			value = GameSettings.countDash;
		}
		this.itemMarkCornerWidget.SetValue(value);
	}
	//---

	//---
	public static ItemStoreGoodsWidget Create(AbstractController context, GameObject parent, ShopInfo shopInfo, int i, int pageNum)
	{
		GameObject	inst = (GameObject) GameObject.Instantiate(Resources.Load("Prefab/Component/ItemStoreGoods"));
		inst.transform.parent = parent.transform;
		// x comes from Utils.GetPositionOfList with 220 passed as its last argument, and y stays
		// 0.
		inst.transform.localPosition = new Vector3(Utils.GetPositionOfList(i, pageNum, 220), 0, 0);
		inst.transform.localScale = new Vector3(1, 1, 1);
		inst.transform.localEulerAngles = (parent.transform.localEulerAngles);
		
		inst.GetComponent<ItemStoreGoodsWidget>().Init(context, shopInfo, i);
		
		return inst.GetComponent<ItemStoreGoodsWidget>();
	}

	/// <summary>
	/// Works the same as Create except for the prefab it loads.
	/// </summary>
	public static ItemStoreGoodsWidget Create4Scroll(AbstractController context, GameObject parent, ShopInfo shopInfo, int i, int pageNum)
	{
		GameObject	inst = (GameObject) GameObject.Instantiate(Resources.Load("Prefab/Component/ItemStoreGoodsScroll"));
		inst.transform.parent = parent.transform;
		inst.transform.localPosition = new Vector3(Utils.GetPositionOfList(i, pageNum, 220), 0, 0);
		inst.transform.localScale = new Vector3(1, 1, 1);
		inst.transform.localEulerAngles = (parent.transform.localEulerAngles);
		
		inst.GetComponent<ItemStoreGoodsWidget>().Init(context, shopInfo, i);
		
		return inst.GetComponent<ItemStoreGoodsWidget>();
	}
	//---
}
