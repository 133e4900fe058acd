/*
 * Runs the first-purchase offer screen. Create builds it beside the panel root and pushes it on
 * the caller's view stack. Init hides the level view, picks a coin shop entry and wires the buy
 * and cancel buttons. A successful purchase stores the first-consumption flag and leaves through
 * GoBack, which pops the view a tenth of a second later. Back then restores the level view,
 * removes the screen and calls the stored callback if one is set.
 */
using UnityEngine;

public class FirstConsumptionController : AbstractController
{
    /// <summary>
    /// A public PlayerPrefs key, set to 1 once the purchase has succeeded.
    /// </summary>
    public const string PREF_KEY_FIRST_CONSUMPTION = "TagFirstConsumption";
    private FirstConsumptionView m_view;
    private AbstractController m_delegator;
    private ShopInfo shopInfo;
    public UIEventListener.VoidDelegate del;

    private void Awake()
    {
        m_view = this.GetComponent<FirstConsumptionView>();
    }

    // Use this for initialization
    void Start()
    {
        
    }

    public void Init(AbstractController controller,UIEventListener.VoidDelegate actionController)
    {
        HideLevelView();
        m_delegator = controller;
        this.del = actionController;
        // The entry is chosen from the SHOP_COIN type name and 1; Buy reads shopInfo.buyInfo, so
        // this entry must be non-null.
        shopInfo = ShopInfoManager.GetSuitedShopInfo(ShopInfoManager.ShopType.SHOP_COIN.ToString(), 1);
        // The first delegate goes to the buy button and the second to the cancel button.
        m_view.SetDelegate(new UIEventListener.VoidDelegate(Buy), new UIEventListener.VoidDelegate(GoBack));
    }

    /// <summary>
    /// Buys the first coin pack (the least the shop suggests) through BuyInfoModel; a price in yuan
    /// goes to the payment path.
    /// </summary>
    public void Buy(GameObject obj)
    {
        BuyInfoModel.Buy(shopInfo.buyInfo, shopInfo.buyInfo.Price, this, BuySuccess, null);
    }

    public void BuySuccess(string productId)
    {
        UMengConstant.CheckUnlockFirstConsumption();
        // The flag is saved before leaving, so the screen is already marked bought when Back runs
        // the callback.
        PlayerPrefs.SetInt(PREF_KEY_FIRST_CONSUMPTION, 1);
        GoBack(null);
    }

    private void GoBack(GameObject obj)
    {
        // Invoke looks the method up by its name, so this string must match GoBackInvoke.
        Invoke("GoBackInvoke", 0.1f);
    }

    protected void GoBackInvoke()
    {
        m_delegator.PopView();
    }

    public override void Back(GameObject obj)
    {
        ShowLevelView();
        Remove();
        // The callback is optional, so it is only called when one was given.
        if (null != del)
        {
            del(null);
        }
    }

    public static FirstConsumptionController Create(AbstractController Controller,UIEventListener.VoidDelegate actionController)
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewFirstConsumption"));
        GameObject UIRoot = GameObject.FindGameObjectWithTag("PanelRoot");
        obj.transform.parent = UIRoot.transform.parent;
        obj.transform.localPosition = UIRoot.transform.localPosition;
        obj.transform.localScale = UIRoot.transform.localScale;
        obj.transform.localEulerAngles = UIRoot.transform.localEulerAngles;
        // Init runs before PushView, so the buttons are wired before the stack takes the screen.
        obj.GetComponent<FirstConsumptionController>().Init(Controller, actionController);
        Controller.PushView(obj.GetComponent<FirstConsumptionController>());
        return obj.GetComponent<FirstConsumptionController>();
    }
}
