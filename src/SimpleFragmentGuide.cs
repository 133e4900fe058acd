using UnityEngine;
using Torrolia.Tool;

/// <summary>
/// Simple先导页面
/// 车引导
/// </summary>
public class SimpleFragmentGuide : AbstractGuide
{
    /// <summary>
    /// 车界面
    /// </summary>
    private CarView m_cCarView;

    /// <summary>
    /// 车升级界面
    /// </summary>
    private CarUpgradeView m_cCarUpgradeView;

    /// <summary>
    /// 页面构造函数
    /// </summary>
    public SimpleFragmentGuide()
    {
    }

    /// <summary>
    /// 初始化页面
    /// </summary>
    private void Awake()
    {
        // Reports the car-guide analytics key, the same one SimpleCarGuide uses.
        UMengConstant.CheckFirstIntoCarGuide();
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="carview"></param>
    public void Init(CarView carview)
    {
        this.m_cCarView = carview;

        //继承基类的组件
        InheritComponent(this.GetComponent<AbstractGuide>(), SkipSimple, AbstractGuide.StepEnum.solocar.ToString());

        step = 0;
        list = new BetterList<Constant.VoidVoidDelegate>();
        // Steps run in list order, not by name: the Step04 pair runs first and Step05Invoke runs
        // last.
        list.Add(Step04Show);
        list.Add(Step01Show);
        list.Add(Step02Show);
        list.Add(Step03Show);
        list.Add(Step05Invoke);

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
        parent.AddComponent<SimpleFragmentGuide>();
        //进行初始化操作
        parent.GetComponent<SimpleFragmentGuide>().Init(carview);
    }

    /// <summary>
    /// 第四步展示
    /// </summary>
    private void Step04Show()
    {
        if (null == assistant)
        {
            assistant = ItemAssistantWidget.Create(gameObject, mask.depth, string.Empty, true);
        }
        SpeedUpChatMsg("Step04Invoke");
    }

    /// <summary>
    /// 第四步展示
    /// </summary>
    protected void Step04Invoke()
    {
        //使用新手引导遮罩代理
        SetMaskDelegate(Step04ClickDelegate);
    }

    /// <summary>
    /// 界面4入口按钮的点击代理
    /// </summary>
    /// <param name="pView"></param>
    private void Step04ClickDelegate(GameObject pView)
    {
        SetMaskDelegate(null);
        NextStep();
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
        assistant.HideChat();
        assistant.HideAssistant();
        // Step01Invoke is scheduled twice, once by the timer and once by the chat speed-up; it
        // only sets the mask handler, so running it twice does no harm.
        Invoke("Step01Invoke", 0.5f);
        SpeedUpChatMsg("Step01Invoke");
    }

    protected void Step01Invoke()
    {
        // A tap on the mask moves on.
        SetMaskDelegate(Step01Invoke2);
    }

    private void Step01Invoke2(GameObject pView)
    {
        NextStep();
    }

    /// <summary>
    /// 第二步展示
    /// </summary>
    private void Step02Show()
    {
        // Step02Invoke can fire twice, from this timer and from the speed-up, and each call
        // advances a step, which can skip Step03Show.
        Invoke("Step02Invoke", 3.0f);

        SpeedUpChatMsg("Step02Invoke");
    }

    protected void Step02Invoke()
    {
        NextStep();
    }

    /// <summary>
    /// 第三步展示
    /// </summary>
    private void Step03Show()
    {
        if (null == assistant)
        {
            assistant = ItemAssistantWidget.Create(gameObject, mask.depth, string.Empty, true);
        }
        // Shows again the chat and assistant that Step01Show hid.
        assistant.ShowChat();
        assistant.ShowAssistant();
        SpeedUpChatMsg("Step03Invoke");
    }

    protected void Step03Invoke()
    {
        SetMaskDelegate(Step03ClickDelegate);
    }

    private void Step03ClickDelegate(GameObject pView)
    {
        SetMaskDelegate(null);
        NextStep();
    }

    /// <summary>
    /// 第五步展示
    /// </summary>
    private void Step05Invoke()
    {
        if (null == assistant)
        {
            assistant = ItemAssistantWidget.Create(gameObject, mask.depth, string.Empty, true);
        }
        assistant.HideChat();
        assistant.HideAssistant();
        // This is the final step and leaves no handler set, so the guide waits here.
        SetMaskDelegate(null);
    }

    /// <summary>
    /// 界面6入口按钮的点击代理
    /// </summary>
    /// <param name="pView"></param>
    private void Step06ClickDelegate(GameObject pView)
    {
        m_cCarView.m_pFragmentWidget.m_pRankBtn.HideGuide(null, mask.depth);
        m_cCarView.m_pFragmentWidget.m_pRankBtn.eventDelegate(pView);
    }
}
