using UnityEngine;
using Torrolia.Tool;

/// <summary>
/// Simple先导页面
/// 车界面引导
/// </summary>
public class SimpleCarGuide : AbstractGuide
{
    /// <summary>
    /// 页面构造函数
    /// </summary>
    public SimpleCarGuide()
    {
    }

    /// <summary>
    /// 车界面
    /// </summary>
    private CarView m_cCarView;

    /// <summary>
    /// 车升级界面
    /// </summary>
    private CarUpgradeView m_cCarUpgradeView;

    /// <summary>
    /// Not read anywhere in this class.
    /// </summary>
    private int m_iAudioIndex;

    private int m_iStepCount;

    /// <summary>
    /// 音效
    /// </summary>
    private AudioSource m_cAudioSource;

    /// <summary>
    /// 音效路径集
    /// </summary>
    private static readonly string[] m_vAudioPathList = new string[]{
          "Sounds/Guide/7", //指挥官台词7
          "Sounds/Guide/8", //指挥官台词8
          "Sounds/Guide/9"};//指挥官台词9

    /// <summary>
    /// 初始化页面
    /// </summary>
    private void Awake()
    {
        UMengConstant.CheckFirstIntoCarGuide();
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="carview"></param>
    public void Init(CarView carview)
    {
        // The car view must be set before the steps run, because later steps reach its equip and
        // upgrade buttons.
        this.m_cCarView = carview;

        //继承基类的组件
        InheritComponent(this.GetComponent<AbstractGuide>(), SkipSimple, AbstractGuide.StepEnum.car.ToString());

        step = 0;
        list = new BetterList<Constant.VoidVoidDelegate>();
        // The list order is the order that NextStep walks; Step02Show is not in the list, so its
        // voice line never plays from here.
        list.Add(Step01Show);
        list.Add(StepEquipHintShow);
        list.Add(StepAssistantShow);
        list.Add(Step03Show);
        list.Add(Step04Show);

        //音效
        m_cAudioSource = this.gameObject.AddComponent<AudioSource>();
        // Volume is copied once from the NGUI setting, so a later change to sound volume does not
        // reach this guide while it is open.
        m_cAudioSource.loop = false;
        m_cAudioSource.volume = NGUITools.soundVolume;

        //调用第一步
        list[step]();
    }

    /// <summary>
    /// 创建先导页
    /// </summary>
    /// <param name="pView"></param>
    /// <param name="depth"></param>
    public static void Create(GameObject pView, int depth, CarView carview)
    {
        //盛放先导页的父级
        GameObject parent = CreateGuide(pView, depth);
        //新建一个脚本
        parent.AddComponent<SimpleCarGuide>();
        //进行初始化操作
        parent.GetComponent<SimpleCarGuide>().Init(carview);
    }

    /// <summary>
    /// 第一步展示
    /// </summary>
    private void Step01Show()
    {
        if (null == assistant)
        {
            assistant = ItemAssistantWidget.Create(gameObject, mask.depth, string.Empty, true);
        }
        Invoke("Step01Invoke", assistant.PrintChat(i18n.GetString(661), false));
        SpeedUpChatMsg("Step01Invoke");
    }

    /// <summary>
    /// 第一步展示
    /// </summary>
    protected void Step01Invoke()
    {
        //使用新手引导遮罩代理
        SetMaskDelegate(Step01ClickDelegate);
    }

    /// <summary>
    /// 界面1入口按钮的点击代理
    /// </summary>
    /// <param name="pView"></param>
    private void Step01ClickDelegate(GameObject pView)
    {
        // The mask handler is cleared first so that a second tap during the switch cannot advance
        // two steps.
        SetMaskDelegate(null);
        NextStep();
    }

    /// <summary>
    /// 第二步展示
    /// </summary>
    private void StepEquipHintShow()
    {
        if (null == assistant)
        {
            assistant = ItemAssistantWidget.Create(gameObject, mask.depth, string.Empty, true); ;
        }
        assistant.HideChat();
        assistant.HideAssistant();
        // The hint's tap moves on.
        m_cCarView.m_pEquipBtn.HideGuideHint();
        m_cCarView.m_pEquipBtn.ShowGuide(null, mask.depth, (int)DecorateEnum.UP, HINT_LABEL_ID, EquipClickDelegate);
    }

    /// <summary>
    /// 切换车辆
    /// </summary>
    protected void StepChangeCarInvoke()
    {
    }

    /// <summary>
    /// 界面2入口按钮的点击代理
    /// </summary>
    /// <param name="pView"></param>
    private void EquipClickDelegate(GameObject pView)
    {
        m_cCarView.m_pEquipBtn.HideGuide(null, mask.depth);
        // The button's own click handler is forwarded by hand because the mask sits over the real
        // button and takes the tap.
        m_cCarView.m_pEquipBtn.eventDelegate(pView);
        NextStep();
    }

    /// <summary>
    /// 第三步展示
    /// </summary>
    private void StepAssistantShow()
    {
        if (null == assistant)
        {
            assistant = ItemAssistantWidget.Create(gameObject, mask.depth, string.Empty, true); ;
        }
        SetMaskDelegate(AssistantClickDelegate);
    }

    /// <summary>
    /// 切换标签
    /// </summary>
    protected void StepChangeClassInvoke()
    {
    }

    /// <summary>
    /// 界面3入口按钮的点击代理
    /// </summary>
    /// <param name="pView"></param>
    private void AssistantClickDelegate(GameObject pView)
    {
        SetMaskDelegate(null);
        NextStep();
    }

    /// <summary>
    /// 台词展示
    /// </summary>
    private void Step02Show()
    {
        if (null == assistant)
        {
            assistant = ItemAssistantWidget.Create(gameObject, mask.depth, string.Empty, true);
        }
        m_cAudioSource.clip = (AudioClip)Resources.Load(m_vAudioPathList[1], typeof(AudioClip));
        // The timer waits for the clip length, so the mask becomes tappable only after the voice
        // line ends; the SpeedUpChatMsg call below can set it sooner.
        Invoke("Step02Invoke", m_cAudioSource.clip.length);
        SpeedUpChatMsg("Step02Invoke");
    }

    /// <summary>
    /// 台词展示
    /// </summary>
    protected void Step02Invoke()
    {
        //使用新手引导遮罩代理
        SetMaskDelegate(Step02ClickDelegate);
    }

    /// <summary>
    /// 台词遮罩的点击代理
    /// </summary>
    /// <param name="pView"></param>
    private void Step02ClickDelegate(GameObject pView)
    {
        SetMaskDelegate(null);
        NextStep();
    }

    /// <summary>
    /// 第四步展示
    /// </summary>
    private void Step03Show()
    {
        if (null == assistant)
        {
            assistant = ItemAssistantWidget.Create(gameObject, mask.depth, string.Empty, true);
        }
        // The mask is made fully transparent and taps are cleared for 3 seconds, then the step
        // advances on its own with no tap.
        Invoke("Step03Invoke", 3.0f);
        assistant.HideChat();
        assistant.HideAssistant();
        SetMaskDelegate(null);
        mask.alpha = 0.0f;
    }

    /// <summary>
    /// 第四步展示
    /// </summary>
    protected void Step03Invoke()
    {
        Step03ClickDelegate(null);
    }

    /// <summary>
    /// 第四步的点击代理
    /// </summary>
    /// <param name="pView"></param>
    private void Step03ClickDelegate(GameObject pView)
    {
        // This restores the dimmed mask alpha that was set to zero in Step03Show.
        mask.alpha = 0.588f;
        HideBorder();
        NextStep();
    }

    /// <summary>
    /// 第五步展示
    /// </summary>
    private void Step04Show()
    {
        if (null == assistant)
        {
            assistant = ItemAssistantWidget.Create(gameObject, mask.depth, string.Empty, true);
        }
        assistant.HideChat();
        assistant.HideAssistant();
        // A missing clip at this path leaves clip null, and reading its length throws.
        m_cAudioSource.clip = (AudioClip)Resources.Load(m_vAudioPathList[2], typeof(AudioClip));
        Invoke("Step04Invoke", m_cAudioSource.clip.length);
        SpeedUpChatMsg("Step04Invoke");
    }

    /// <summary>
    /// 第五步展示
    /// </summary>
    protected void Step04Invoke()
    {
        //使用新手引导遮罩代理
        SetMaskDelegate(Step04ClickDelegate);
    }

    /// <summary>
    /// 升级按钮的点击代理
    /// </summary>
    /// <param name="pView"></param>
    private void Step04ClickDelegate(GameObject pView)
    {
        m_cCarView.m_pUpgradeBtn.HideGuide(null, mask.depth);
        // The guide is only deactivated here, not removed; its flag is saved.
        m_cCarView.m_pUpgradeBtn.eventDelegate(pView);
        GuideConstant.FinishGuideSimpleCar();
        //隐藏引导页.
        gameObject.SetActive(false);
    }
}
