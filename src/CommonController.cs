using UnityEngine;

/// <summary>
/// 主场景控制器: sets up the hub (PrimaryView) and the menu (MainView) of the main scene, and is
/// the container that other screens ask to enable, disable or hide parts of the main screen.
/// </summary>
public class CommonController : AbstractController
{
    public PrimaryView primaryView;
    public MainView mainView;
    public GameObject carView;

    /// <summary>
    /// The coin pack that the open ad offers.
    /// </summary>
    private ShopInfo advPack;

    /// <summary>
    /// Runs before the views' Start, which wires their buttons once with what is set here.
    /// </summary>
    private void Awake()
    {
        mainView.mDrawerAvatar.delegateCreateHome_ = UpdateHeroInfo;
        mainView.levelDelegate = GetComponent<LevelView>().Show;
        primaryView.Init(this, this);
        primaryView.onTaskClick = OnTaskClick;
        primaryView.onLoginAwardClick = OnLoginAwardClick;
        primaryView.onServiceClick = OnServiceClick;
        mainView.optionDelegate = OnOptionClick;
        mainView.helpAboutDelegate = OnHelpAboutClick;
        mainView.shopDelegate = OnShopClick;
        primaryView.onCustomClick = OnCustomClick;
        mainView.archiveDelegate = OnArchiveClick;
        mainView.advDelegate = OnAdvClick;
        mainView.animateDelegate = OnAnimateClick;
        primaryView.onChargeClick = OnChargeClick;
        primaryView.onTestDriveClick = OnTestDriveClick;
    }

    private void Start()
    {
        mainView.PlayBackgroundMusic();
        primaryView.InitTestDrive();
        // Back from a race's rank or level exit, the level screen opens.
        if (SceneConstant.commonSceneIndex == 1)
        {
            mainView.levelDelegate(null);
        }
        SceneConstant.commonSceneIndex = 0;
        // The views wire their buttons in their own Start; the guide comes once that is done.
        Invoke("ShowGuide", 0f);
    }

    protected void ShowGuide()
    {
        primaryView.CheckNeedShowGuideSimpleMain(this);
        primaryView.CheckNeedShowGiftWhenFirstStart();
    }

    /// <summary>
    /// After the drawer changes the name or avatar, or the settings (whose profile page may have)
    /// close, the title bar, the menu and the drawer show the saved ones.
    /// </summary>
    private void UpdateHeroInfo(GameObject go)
    {
        primaryView.titleBarInfo.UpdateHeroInfo(go);
        mainView.mDrawerAvatar.userNameInput.value = GameSettings.heroName;
        mainView.mDrawerAvatar.spriteAvatar.spriteName = "Avatar_" + GameSettings.avatarIndex;
        mainView.buttonOption.SetLabel(GameSettings.heroName);
        mainView.buttonOption.SetFGImg("Avatar_" + GameSettings.avatarIndex);
    }

    private void OnServiceClick(GameObject go)
    {
        ServiceController.Create(this, this);
    }

    private void OnTaskClick(GameObject go)
    {
        TaskController.Create(this, primaryView.UpdateTaskCount, primaryView.UpdateTitleBarData);
    }

    private void OnLoginAwardClick(GameObject go)
    {
        SignInController.ShowSignIn(this, UpdateLoginAward);
    }

    private void OnShopClick(GameObject go)
    {
        StoreController.Create(this, (int)StoreController.StoreEnum.DEFAULT, this);
    }

    private void OnCustomClick(GameObject go)
    {
        CarView.Create(this);
    }

    private void OnArchiveClick(GameObject go)
    {
        ComponentConstant.CreateArchiveDialog(null, this, CloseDialog);
    }

    /// <summary>
    /// The menu's animate button (活动, the activity events) opens the activity hub; closing it shows the new balances.
    /// </summary>
    private void OnAnimateClick(GameObject go)
    {
        ActivityController.Create(this, (int)ActivityController.ActivityEnum.DEFAULT, OnActivityClosed);
    }

    private void OnActivityClosed(GameObject go)
    {
        primaryView.UpdateTitleBarData();
    }

    /// <summary>
    /// The menu's feature button (label 150) opens the settings.
    /// </summary>
    private void OnOptionClick(GameObject go)
    {
        SettingController.Create(this, UpdateHeroInfo);
    }

    private void OnHelpAboutClick(GameObject go)
    {
        OptionController.Create(this, OptionView.TAB_ABOUT, this);
    }

    /// <summary>
    /// A dialog pushed on the main screen closes by going back off the top of the stack.
    /// </summary>
    private void CloseDialog(GameObject go)
    {
        PopView();
    }

    /// <summary>
    /// The menu's ad offers the coin pack that the shop suggests for the least shortfall; its buy
    /// pays for the pack as the top-up's tiles do.
    /// </summary>
    private void OnAdvClick(GameObject go)
    {
        advPack = ShopInfoManager.GetSuitedShopInfo(ShopInfoManager.ShopType.SHOP_COIN.ToString(), 1);
        ComponentConstant.CreateAdDialog(null, this, advPack, OnAdvBuy, null);
    }

    private void OnAdvBuy(GameObject go)
    {
        BuyInfoModel.Buy(advPack.buyInfo, advPack.buyInfo.Price, this, OnAdvBought, null);
    }

    /// <summary>
    /// A bought ad pack shows its name; the hub shows the new balance and the charge button the first charge.
    /// </summary>
    private void OnAdvBought(string name)
    {
        ToastWidget.Toast(name);
        primaryView.UpdateTitleBarData();
        primaryView.UpdateBtnCharge(null);
    }

    /// <summary>
    /// The test-drive button offers the test car's pack; buying or closing it updates the button.
    /// </summary>
    private void OnTestDriveClick(GameObject go)
    {
        GiftController.Create(null, this, GiftInfoModel.GetTestCarGiftInfo(), 0, primaryView.UpdateBtnCharge, primaryView.UpdateBtnCharge, primaryView.btnTestDrive.transform.localPosition);
    }

    /// <summary>
    /// The charge button opens the top-up; while it is purple (the first-pay gift can be received,
    /// after the first charge) it opens the first-purchase offer. Either one updates the button
    /// when it closes.
    /// </summary>
    private void OnChargeClick(GameObject go)
    {
        if (primaryView.FirstPayGift.CanReceive)
        {
            FirstConsumptionController.Create(this, primaryView.UpdateBtnCharge);
            return;
        }
        NewStoreController.Create(this, this, primaryView.UpdateBtnCharge, (int)NewStoreController.StoreEnum.COIN);
    }

    /// <summary>
    /// When the sign-in screen closes, the hub shows the balance with the reward and clears its
    /// sign-in mark.
    /// </summary>
    private void UpdateLoginAward(GameObject go)
    {
        primaryView.UpdateTitleBarData();
        primaryView.SetLoginAwardMark(0);
    }

    /// <summary>
    /// Taps on the main screen's buttons do nothing until EnableView.
    /// </summary>
    public void DisableView()
    {
        AbstractWidget.DisableAll(gameObject);
    }

    public void EnableView()
    {
        AbstractWidget.EnableAll(gameObject);
    }

    public void HideCarView()
    {
        carView.SetActive(false);
    }

    public void ShowCarView()
    {
        carView.SetActive(true);
    }
}
