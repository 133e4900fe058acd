/*
 * Drives the main screen's bottom bar, title bar and shortcut buttons. Awake repositions and hides
 * buttons; Start hands each button the click delegate that an outside controller has assigned to
 * the public fields, so those fields must be set before Start runs. Init and UpdateBtnCharge
 * refresh badges and colours, and once Start has finished UpdateBtnCharge also refreshes the
 * test-drive countdown. The methods that take a CommonController store it, and EnableView and
 * Hide4Assistant later reuse it. MoveIn and MoveOut slide the switch widgets, and MoveOut also
 * slides the popup if one is set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PrimaryView : AbstractView
{
    private CommonController commonController;
    private GameObject currentPanel;
    private GameObject popupView;
    public GameObject bottomBar;          //底部条
    public TitleBarInfoWidget titleBarInfo;    //合并后的titleBarInfo
    public GameObject headIcon;         //头像略缩图
    public MarkButtonWidget btnTask;      //任务
    public MarkButtonWidget btnTestDrive;     //试驾
    public MarkButtonWidget btnLoginAward;
    public IconButtonWidget btnCharge;      //充值
    public GameObject bottomStatusBar;           //底部状态条
    public LabelButtonWidget btnService;   //客服
    public LabelButtonWidget btnBuild;   //build
    public LabelButtonWidget btnPause;    //暂停
    public LabelButtonWidget btnContinue;   //续玩
    public LabelButtonWidget btnContinueFast;   //续玩的自动赛事3倍速按钮
    public LabelButtonWidget btnCustom;    //客制
    // Buttons the main-screen guides point at; none of the buttons above is shown to be one of them.
    public AbstractWidget btnRace;
    public AbstractWidget btnStartRace;
    public AbstractWidget btnShowRating;
    public AbstractWidget m_pEntryBtn;
    public ShopButtonWidget m_pShopBtn;
    public GuideScreenWidget guideScreenWidget;
    public List<SwitchWidget> switchWidgets;   //需要滑动的物体
    public AudioClip audioClip;
    public UIEventListener.VoidDelegate onTaskClick;
    public UIEventListener.VoidDelegate onTestDriveClick;
    public UIEventListener.VoidDelegate onLoginAwardClick;
    public UIEventListener.VoidDelegate onChargeClick;
    public UIEventListener.VoidDelegate onServiceClick;
    public UIEventListener.VoidDelegate onBuildClick;
    public UIEventListener.VoidDelegate onPauseClick;
    public UIEventListener.VoidDelegate onContinueClick;
    public UIEventListener.VoidDelegate onContinueFastClick;
    public UIEventListener.VoidDelegate onCustomClick;
    /// <summary>
    /// Read once when the component is created; UpdateBtnCharge and FirstPayGift both use this same
    /// instance.
    /// </summary>
    private GiftInfo firstPayGift = GiftInfoModel.GetFirstPayGiftInfo(); // 引导狂送的礼包
    /// <summary>
    /// Seconds left in the two-hour test-drive window, recomputed by InitTestDrive and decremented
    /// once a second by CountDownGiftTime.
    /// </summary>
    private int testDriveSeconds = 7200;
    private bool isFirstStart = true;

    void Awake()
    {
        btnContinueFast.Hide();  //自动赛事3倍速，暂时不用了
        //这里是新ui中用到了两个原有按钮
        btnPause.SetPos(new Vector3(-18.0f, 0f, 0f)); // 停赛按钮在一级比赛界面中的位置
        btnContinue.SetPos(new Vector3(162.0f, 0f, 0f)); // 继续赛事按钮在首页显示的位置
    }

    void Start()
    {
        // 任务按钮的回调
        btnTask.SetDelegate(onTaskClick);
        // 试驾按钮回调
        btnTestDrive.SetDelegate(onTestDriveClick);
        // 签到按钮
        btnLoginAward.SetDelegate(onLoginAwardClick);
        // 充值按钮
        btnCharge.SetDelegate(onChargeClick);
        // 客服按钮
        btnService.SetDelegate(onServiceClick);
        //去除build info 按钮
        btnBuild.Remove();
        // 停赛按钮
        btnPause.SetDelegate(onPauseClick);
        // 继续赛事按钮
        btnContinue.SetDelegate(onContinueClick);
        // 3倍速继续按钮，暂时不再用
        btnContinueFast.SetDelegate(onContinueFastClick);
        // 客制按钮
        btnCustom.SetDelegate(onCustomClick);

        // From here on UpdateBtnCharge also calls InitTestDrive; calls made before Start only
        // recolour the charge button.
        isFirstStart = false;
    }

    public void UpdateTitleBarData()
    {
        titleBarInfo.UpdateData();
    }

    public void SetLoginAwardMark(int count)
    {
        btnLoginAward.SetMarkValue(count);
    }

    public void Init(AbstractController a, CommonController container)
    {
        // Passes null because the method has the click-callback signature but is called directly
        // here.
        UpdateBtnCharge(null);

        if (PlatformUtil.IsUCChannel())
        { 
            btnService.Hide();
        }

        titleBarInfo.SetNeededController(a, container);

        UpdateTaskCount();
        // Clears the login-award badge; a real count is set later through SetLoginAwardMark.
        SetLoginAwardMark(0);
    }

    public void InitTestDrive()
    {
        if (CarInfoModel.NeedShowTestCar())
        {
            btnTestDrive.SetIcon(GameData.ItemImgEnum.item_CAR_.ToString() + CarInfoManager.GetCarInfoById(GameSettings.testCarId).carId);
            if (GameSettings.hasTestChance == 1)
            {
                btnTestDrive.SetMarkValue(1);
            }
            else
            {
                // The stored time is compared with seconds derived from DateTime ticks (local time
                // since year 1), so it must be in the same unit and scale.
                double endTime = Convert.ToDouble(GameSettings.testDriveGiftTime);
                double currentTime = new TimeSpan(DateTime.Now.Ticks).TotalSeconds;
                // Remaining = 7200 minus elapsed seconds, with the fraction truncated; for
                // example, 1800.7 s elapsed leaves 7200 - 1800 = 5400 s.
                testDriveSeconds = (7200 - (int)(currentTime - endTime));
                // Also hides the button when the stored time lies in the future (negative elapsed
                // time), not only when the window has run out.
                if (testDriveSeconds <= 0 || (currentTime - endTime) < 0) {
                    btnTestDrive.Hide();
                }
                else {
                    btnTestDrive.SetMarkValue(1);
                    // The guard keeps repeated calls to InitTestDrive from starting several
                    // one-second timers that would each decrement the counter.
                    if (!IsInvoking("CountDownGiftTime")) {
                        InvokeRepeating("CountDownGiftTime", 0, 1);
                    }
                }
            }
        }
        else {
            btnTestDrive.Hide();
        }
    }

    protected void CountDownGiftTime() {
        // At zero it hides the button instead of decrementing, so the counter never goes negative.
        if (testDriveSeconds <= 0)
        {
            btnTestDrive.Hide();
        }
        else {
            testDriveSeconds--;
        }
    }

    public void UpdateBtnCharge(GameObject net)
    {
        // Clears any previous badge first, so the badge shows only when the branch below sets it
        // again.
        btnCharge.RemoveMark();

        // 如果是可以领取礼包，显示紫色
        if (firstPayGift.CanReceive)
        {
            btnCharge.SetBGColor(new Color(0.6f, 0, 1));
        }
        else {
            btnCharge.SetBGColor(new Color(0, 0.8f, 0));
            // The badge is shown only on the green (not-receivable) path when the flag equals 1.
            if (GameSettings.FirstPayGiftFlag == 1)
            {
                btnCharge.SetMarkValue(1);
            }
        }

        if (!isFirstStart)
        {
            InitTestDrive();
        }
    }

    public void UpdateTaskCount()
    {
        btnTask.SetMarkValue(TaskInfoModel.GetCountWaitToGet());
    }

    public void Show4Assistant(CommonController a)
    {
        commonController = a;
        a.HideCarView();
        MoveOut();
    }

    /// <summary>
    /// Relies on commonController having been stored by Show4Assistant or one of the guide methods.
    /// </summary>
    public void Hide4Assistant()
    {
        commonController.ShowCarView();
        titleBarInfo.HideBtnBack();
        MoveIn();
    }

    public void ShowGuideMain4Feature(CommonController a)
    {
        commonController = a;
        a.DisableView();
        // This guide is attached to the bottom bar's parent, whereas the other two guides are
        // attached to the bottom bar itself.
        MainGuide.Create(bottomBar.transform.parent.gameObject, 0, this);
    }

    public void ShowGuideMain4Assistant(CommonController a)
    {
        commonController = a;
        a.DisableView();
        MainGuide4Assistant.Create(bottomBar, 0, this);
    }

    public void CheckNeedShowGuideSimpleMain(CommonController a)
    {
        if (GuideConstant.NeedShowGuideSimpleMain())
        {
            commonController = a;
            a.DisableView();
            SimpleMainGuide.Create(bottomBar, 0, this);
        }
    }

    public void CheckNeedShowGiftWhenFirstStart() {
        // Opens the charge flow once the guide is done and the gift cannot be received, passing
        // null as the clicked object.
        if (PlatformUtil.NeedShowGiftStart() && GuideConstant.GuideDone && !FirstPayGift.CanReceive)
        {
            onChargeClick.Invoke(null);
        }
    }

    public void EnableView()
    {
        commonController.EnableView();
    }

    public void MoveIn()
    {
        foreach (var item in switchWidgets)
        {
            item.In();
        }
    }

    public void MoveOut()
    {
        foreach (var item in switchWidgets)
        {
            item.Out();
        }

        // The popup is slid out here, but MoveIn does not bring it back.
        if (null != popupView)
        {
            popupView.GetComponent<SwitchWidget>().Out();
        }
    }

    public GameObject CurrentPanel
    {
        get { return currentPanel; }
        set { currentPanel = value; }
    }

    public GameObject PopupView
    {
        get { return popupView; }
        set { popupView = value; }
    }

    public GiftInfo FirstPayGift
    {
        get { return firstPayGift; }
    }
}
