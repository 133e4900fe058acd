using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Drives the store window: tab callbacks, swipe-to-change-tab, and returning to the garage view.
/// </summary>
public class StoreController : AbstractController
{
	/// <summary>
	/// 商店窗口类型
	/// </summary>
	public enum StoreEnum
	{
		DIAMOND, // 钻石
		EXCHANGE, // 兑换
		CAR_PACK, // 整车包
		ITEM, // 物品
		DEFAULT = DIAMOND
	}

	/// <summary>
	/// 商店窗口视图
	/// </summary>
	private StoreView _storeView;
	/// <summary>
	/// 车库窗口控制器
	/// </summary>
	private CommonController _storeAndLevelController;
	/// <summary>
	/// 上一层控制器
	/// </summary>
	private AbstractController _preController;
	/// <summary>
	/// 当前商店类型
	/// </summary>
	private int _storeType;
	/// <summary>
	/// 滑动高度
	/// </summary>
	private float _swipeHeight;
	/// <summary>
	/// 上一次滑动的X坐标起始点
	/// </summary>
	private float _lastX;
	/// <summary>
	/// 上一次滑动的X坐标终点
	/// </summary>
	private float _endX;
	/// <summary>
	/// 组件列表
	/// </summary>
	private List<ItemStoreGoodsWidget> _compList;
	/// <summary>
	/// 组件列表
	/// </summary>
	private List<ItemStoreGoodsWidget> _compList2;
	/// <summary>
	/// 组件列表
	/// </summary>
	private List<ItemStoreGoodsWidget> _compList3;
	/// <summary>
	/// 组件列表
	/// </summary>
	private List<ItemStoreGoodsWidget> _compList4;

	/// <summary>
	/// 是否可以滑动
	/// </summary>
	private bool _isAllowSwiping = true;

	void Awake()
	{
		_storeView = this.GetComponent<StoreView>();
		// Touches at or above this height (about 76% of the screen, measured from the bottom) are
		// ignored, so the tab strip and title bar are not read as swipes.
		_swipeHeight = 0.7592593f * Screen.height; // 滑动有效高低
	}

	void Start()
	{
		if(null != _storeAndLevelController)
		{
			_storeAndLevelController.HideCarView();
		}
	}

	/// <summary>
	/// While swiping is disallowed, any half-recorded swipe is discarded so it cannot complete
	/// after swiping is re-enabled.
	/// </summary>
	public override void Update()
	{
		if(_isAllowSwiping)
		{
			ListenSwipeTouchForChangeStore();
		}
		else
		{
			_lastX = 0f;
			_endX = 0f;
		}
	}

	/// <summary>
	/// 切换商店
	/// </summary>
	private void ListenSwipeTouchForChangeStore()
	{
		// 是否滑动
		if (Input.touchCount == 1) 
		{
			// A touch records its start x on Began and its end x only on Canceled; Ended does not
			// set an end point.
			if (Input.GetTouch(0).position.y < _swipeHeight)
			{
				if (Input.GetTouch(0).phase == TouchPhase.Began)
				{
					_endX = 0;
					_lastX = Input.GetTouch(0).position.x;
				}
				else if (Input.GetTouch(0).phase == TouchPhase.Canceled)
				{
					_endX = Input.GetTouch(0).position.x;
				}
			}
		}
		// Mouse input covers the editor and desktop; the start is taken on press inside the swipe
		// area and the end on release anywhere.
		if (Input.GetMouseButton(0) && Input.mousePosition.y < _swipeHeight)
		{
			if (Input.GetMouseButtonDown(0))
			{
				_endX = 0;
				_lastX = Input.mousePosition.x;
			}
		}
		else if(Input.GetMouseButtonUp(0))
		{
			_endX = Input.mousePosition.x;
		}
		// 切换视角
		if (_lastX != 0f && _endX != 0f)
		{
			float len = Mathf.Abs(_endX - _lastX);
			// A swipe must move rightward more than 100 units scaled by the width ratio; with
			// widthRatio 0.9 that is 90 pixels. Only rightward swipes change the tab here, moving
			// to the previous tab and stopping at the first.
			if (len > 100f * Constant.widthRatio && _endX > _lastX) // 左移
			{
				if(_storeType > 0)
				{
					_storeView.SetSelected(_storeType - 1);
				}
			}
            
			// Both points are cleared after any completed gesture, handled or not, so one swipe
			// acts at most once.
			_lastX = 0f;
			_endX = 0f;
		}
	}

	/// <summary>
	/// 钻石商店回调
	/// </summary>
	/// <param name='go'>游戏对象</param>
	private void StoreDiamondButtonCallback(GameObject go)
	{
		UMengConstant.CheckFirstStoreTab01();
		// Each tab callback stores the tab index so the swipe handler knows which tab is current.
		_storeType = (int)StoreEnum.DIAMOND;
		_storeView.SwitchStorePage(_storeType);
	}

	/// <summary>
	/// 兑换商店回调
	/// </summary>
	/// <param name='go'>游戏对象</param>
	private void StoreExchangeButtonCallback(GameObject go)
	{
		UMengConstant.CheckFirstStoreTab02();
		_storeType = (int)StoreEnum.EXCHANGE;
		_storeView.SwitchStorePage(_storeType);
	}

	/// <summary>
	/// 整车包回调
	/// </summary>
	/// <param name='go'>游戏对象</param>
	private void StoreCarButtonCallback(GameObject go)
	{
		UMengConstant.CheckFirstStoreTab03();
		_storeType = (int)StoreEnum.CAR_PACK;
		_storeView.SwitchStorePage(_storeType);
	}

	/// <summary>
	/// 物品商店回调
	/// </summary>
	/// <param name='go'>游戏对象</param>
	private void StoreItemButtonCallback(GameObject go)
	{
		UMengConstant.CheckFirstStoreTab04();
		_storeType = (int)StoreEnum.ITEM;
		_storeView.SwitchStorePage(_storeType);
	}

	/// <summary>
	/// 移除组件
	/// </summary>
	private void CleanComponent()
	{
		if(null != _compList)
		{
			foreach(ItemStoreGoodsWidget item in _compList)
			{
				item.Hide();
			}
		}
		if(null != _compList2)
		{
			foreach(ItemStoreGoodsWidget item in _compList2)
			{
				item.Hide();
			}
		}
		if(null != _compList3)
		{
			foreach(ItemStoreGoodsWidget item in _compList3)
			{
				item.Hide();
			}
		}
		if(null != _compList4)
		{
			foreach(ItemStoreGoodsWidget item in _compList4)
			{
				item.Hide();
			}
		}
	}

	/// <summary>
	/// 初始化
	/// </summary>
	/// <param name="preController">Pre controller.</param>
	/// <param name="selectType">Select type.</param>
	/// <param name="storeAndLevelController">Store and level controller.</param>
	public void Init(AbstractController preController, int selectType, CommonController storeAndLevelController)
	{
		// The delegates must be registered before SetSelected, since selecting a tab may fire its
		// callback.
		HideLevelView();
		_preController = preController;
		_storeType = selectType;
		_storeAndLevelController = storeAndLevelController;
		_storeView.SetNeededController(preController, storeAndLevelController);
		_storeView.SetDelegate((int)StoreEnum.DIAMOND, new UIEventListener.VoidDelegate(StoreDiamondButtonCallback));
		_storeView.SetDelegate((int)StoreEnum.EXCHANGE, new UIEventListener.VoidDelegate(StoreExchangeButtonCallback));
		_storeView.SetDelegate((int)StoreEnum.CAR_PACK, new UIEventListener.VoidDelegate(StoreCarButtonCallback));
		_storeView.SetDelegate((int)StoreEnum.ITEM, new UIEventListener.VoidDelegate(StoreItemButtonCallback));
		_compList = CreateGoods((int)StoreEnum.DIAMOND);
		_compList2 = CreateGoods((int)StoreEnum.EXCHANGE);
		_compList3 = CreateGoods((int)StoreEnum.CAR_PACK);
		_compList4 = CreateGoods((int)StoreEnum.ITEM);
		// selectType must be a valid StoreEnum index; it is used directly as an array index.
		_storeView.SetSelected(selectType);
	}

	/// <summary>
	/// 商品页: the page of each tab holds a tile for each of the goods of the shop type in the same
	/// place (DIAMOND the coin packs, EXCHANGE N2O, CAR_PACK the cars, ITEM SHOP_URD); a page that
	/// scrolls takes the scrolling tiles.
	/// </summary>
	private List<ItemStoreGoodsWidget> CreateGoods(int storeType)
	{
		List<ItemStoreGoodsWidget> list = new List<ItemStoreGoodsWidget>();
		GameObject page = _storeView.AllCarPorts[storeType];
		List<ShopInfo> infos = ShopInfoManager.GetShopInfoByShopType(((ShopInfoManager.ShopType)storeType).ToString());
		for(int i = 0; i < infos.Count; i++)
		{
			if(null != page.GetComponent<UIDraggablePanel>())
			{
				list.Add(ItemStoreGoodsWidget.Create4Scroll(this, page, infos[i], i, infos.Count));
			}
			else
			{
				list.Add(ItemStoreGoodsWidget.Create(this, page, infos[i], i, infos.Count));
			}
		}
		return list;
	}

	/// <summary>
	/// 返回
	/// </summary>
	/// <param name="backButton">Back button.</param>
	public override void Back(GameObject backButton)
	{
		// The level view, hidden in Init, is shown again and the store is removed; without a garage
		// controller nothing else is restored.
		ShowLevelView();
		if (null != _storeAndLevelController)
		{
			_storeAndLevelController.EnableView();
			if(IsNeedSwitchCarView())
			{
				_storeAndLevelController.ShowCarView();
			}
		}
		Remove();
	}

	/// <summary>
	/// 创建商店控制器
	/// </summary>
	public static StoreController Create(AbstractController preController, int selectType, CommonController storeAndLevelController)
	{
		// The view is placed as a sibling of PanelRoot, copying its local transform, then pushed
		// onto the previous controller's stack.
		GameObject go = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewStore"));
		GameObject panelRoot = GameObject.FindGameObjectWithTag("PanelRoot");
		go.transform.parent = panelRoot.transform.parent;
		go.transform.localPosition = panelRoot.transform.localPosition;
		go.transform.localScale = panelRoot.transform.localScale;
		go.transform.localEulerAngles = panelRoot.transform.localEulerAngles;
		go.GetComponent<StoreController>().Init(preController, selectType, storeAndLevelController);
		preController.PushView(go.GetComponent<StoreController>());
		return go.GetComponent<StoreController>();
	}

	/// <summary>
	/// 是否可以滑动
	/// </summary>
	public bool IsAllowSwiping {
		set
		{
			_isAllowSwiping = value;
		}
	}
}
