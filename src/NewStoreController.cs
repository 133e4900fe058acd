/*
 * Runs the store screen. Create instantiates the store view next to the PanelRoot object and calls
 * Init, which wires the tab and back handlers and builds tiles for the coin and N2O pages; the
 * view is then pushed onto the context. Each tab records the selected page and recenters the view
 * on it. Buying a tile refreshes the view's balances and the title bar. The back button pops the
 * view after a short delay, and Back then restores the level and car views, removes the store and
 * calls the callback given to Init.
 */
using UnityEngine;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

using ObsaRix.AES;
using SimpleJSON;

public class NewStoreController : AbstractController
{
	//---
	private NewStoreView _view;

	/// <summary>
	/// Both stay null until Init runs. Start and Back skip the car view calls when viewController
	/// is null.
	/// </summary>
	private CommonController viewController = null;
	private AbstractController context = null;

	private List<ItemNewStoreGoodsWidget> diamondList;
	private List<ItemNewStoreGoodsWidget> coinList;
	private List<ItemNewStoreGoodsWidget> itemList;
	
	//---
	private int selectedIndex;
	//---

	//---
	public UIEventListener.VoidDelegate OnBuy;
	//---

	//---
	void Awake()
	{
		_view = this.GetComponent<NewStoreView>();
	}
	
	void Start()
	{
		if(null != viewController)
		{
			viewController.HideCarView();
		}
	}

	/// <summary>
	/// The values also serve as tab and panel indexes into the view's arrays, and DEFAULT equals
	/// DIAMOND.
	/// </summary>
	public enum StoreEnum
	{
		DIAMOND = 0,
		COIN = 1,
		ITEM = 2,
		DEFAULT = DIAMOND,
	}
	//---

	//---
	#region listener
	private void OnClickTab1(GameObject go)
	{
		UMengConstant.CheckFirstStoreTab01();
		selectedIndex = (int)StoreEnum.DIAMOND;
		_view.SwitchStorePage(selectedIndex);
	}
	private void OnClickTab2(GameObject go)
	{
		UMengConstant.CheckFirstStoreTab02();
		selectedIndex = (int)StoreEnum.COIN;
		_view.SwitchStorePage(selectedIndex);
	}
	private void OnClickTab3(GameObject go)
	{
		UMengConstant.CheckFirstStoreTab04();
		selectedIndex = (int)StoreEnum.ITEM;
		_view.SwitchStorePage(selectedIndex);
		// The item tab also runs the drag-finished handler, just as a drag ending on that page
		// does.
		OnDragFinishedForItem();
	}

	private void HideAllItems()
	{
		if(diamondList != null)
		{
			foreach(ItemNewStoreGoodsWidget current in diamondList)
			{
				current.Hide();
			}
		}
		if(coinList != null)
		{
			foreach(ItemNewStoreGoodsWidget current in coinList)
			{
				current.Hide();
			}
		}
		if(itemList != null)
		{
			foreach(ItemNewStoreGoodsWidget current in itemList)
			{
				current.Hide();
			}
		}
	}

	#endregion
	//---
	
	//---
	#region PAGE CONTROL
	public void Init(AbstractController context, CommonController viewController, UIEventListener.VoidDelegate callback, int defaultSelected)
	{
		// Hides the level view while the store is open, and Back shows it again.
		HideLevelView();
		this.context = context;
		this.viewController = viewController;
		_view.SetNeededController(context, viewController);
		_view.SetBackDelegate(OnClickBack);
		this.OnBuy = callback;
		_view.SetDelegate((int)StoreEnum.DIAMOND,OnClickTab1);
		_view.SetDelegate((int)StoreEnum.COIN,OnClickTab2);		
		_view.SetDelegate((int)StoreEnum.ITEM,OnClickTab3);
		// Only the coin and N2O pages get tiles here.
		coinList = CreateGoods(ShopInfoManager.ShopType.SHOP_COIN, (int)StoreEnum.COIN);
		itemList = CreateGoods(ShopInfoManager.ShopType.SHOP_N2O, (int)StoreEnum.ITEM);
		selectedIndex = defaultSelected;
		_view.SetSelected(defaultSelected);
		_view.SwitchStorePage(defaultSelected);
		// This handler runs each time a drag of the item page ends.
		_view.panels[(int)StoreEnum.ITEM].GetComponentInChildren<UIDraggablePanel>().onDragFinished = OnDragFinishedForItem;

	}
	
	#endregion

	/// <summary>
	/// 商品页: the page holds a tile for each pack of the shop type (the coin page the coin packs,
	/// the item page the N2O packs; the shop sells no diamonds). A buy shows the new balances.
	/// </summary>
	private List<ItemNewStoreGoodsWidget> CreateGoods(ShopInfoManager.ShopType shopType, int page)
	{
		List<ItemNewStoreGoodsWidget> list = new List<ItemNewStoreGoodsWidget>();
		List<ShopInfo> infos = ShopInfoManager.GetShopInfoByShopType(shopType.ToString());
		// Each tile's index in the shop list decides its place on the page.
		for(int i = 0; i < infos.Count; i++)
		{
			list.Add(ItemNewStoreGoodsWidget.Create(this, _view.itemPages[page], infos[i], i, OnGoodsBought));
		}
		return list;
	}

	private void OnGoodsBought(GameObject go)
	{
		_view.OnChanged(null);
		TitleBarInfoWidget.UpdateDataAfterGetReward();
	}

	private void OnDragFinishedForItem()
	{
		// The panel's x offset is negated, so content dragged to the left gives a positive width.
		float width = _view.panels[(int)StoreEnum.ITEM].GetComponentInChildren<UIDraggablePanel>().transform.localPosition.x * -1;
		float eachWidth = 142.5f;
		int eachNum = 4;

		// Rounds to the nearest whole index. For example, an offset of -300 gives 300 / 142.5 +
		// 0.5 ≈ 2.6, which truncates to 2.
		int index = (int)(width / eachWidth + 0.5);

	}

	private void OnClickBack(GameObject go)
	{
		// Popping is delayed by 0.1 seconds through Invoke, which finds GoBackInvoke by name, so
		// renaming that method stops the back button from working.
		Invoke("GoBackInvoke", 0.1f);
	}
	
	protected void GoBackInvoke()
	{
		context.PopView();
	}
	
	public override void Back(GameObject go) 
	{
		ShowLevelView();

		if(null != viewController)
		{
			viewController.EnableView();
			if(IsNeedSwitchCarView())
			{
				viewController.ShowCarView();
			}
		}
		
		Remove();
		
		// The buy callback runs on every exit, whether or not anything was bought.
		if(this.OnBuy != null)
		{
			this.OnBuy(null);
		}
	}
	
	public void OnDiamondBenefitUsed(GameObject ui_root)
	{
	}

	public static NewStoreController Create(AbstractController context, CommonController viewController, UIEventListener.VoidDelegate callback, int defaultSelected)
	{
		GameObject inst = (GameObject) GameObject.Instantiate(Resources.Load("Prefab/View/ViewNewStore"));
		
		GameObject parent = GameObject.FindGameObjectWithTag("PanelRoot");
		
		// The store becomes a sibling of PanelRoot and copies its position, scale and rotation.
		inst.transform.parent = parent.transform.parent;
		inst.transform.localPosition = (parent.transform.localPosition);
		inst.transform.localScale = (parent.transform.localScale);
		inst.transform.localEulerAngles = (parent.transform.localEulerAngles);
		inst.GetComponent<NewStoreController>().Init(context, viewController, callback, defaultSelected);
		// Init runs before PushView, so the controller is fully wired when it is pushed.
		context.PushView(inst.GetComponent<NewStoreController>());
		return inst.GetComponent<NewStoreController>();
	}
}
