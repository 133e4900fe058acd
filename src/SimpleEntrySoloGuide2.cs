using UnityEngine;
using Torrolia.Tool;

/// <summary>
/// Simple先导页面
/// 主页面引导
/// </summary>
public class SimpleEntrySoloGuide2 : AbstractGuide
{
    /// <summary>
    /// 入口层入口按钮
    /// </summary>
    private ImageButtonWidget m_cEnterBtn;

    /// <summary>
    /// 页面构造函数
    /// </summary>
    public SimpleEntrySoloGuide2()
    {
    }

    /// <summary>
    /// 初始化
    /// </summary>
    private void Awake()
    {
        UMengConstant.CheckFirstIntoLevelGuide();
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="btn"></param>
    public void Init(ImageButtonWidget btn)
    {
        this.m_cEnterBtn = btn;

        //继承基类的组件
        InheritComponent(this.GetComponent<AbstractGuide>(), SkipSimple, AbstractGuide.StepEnum.soloentry2.ToString());

        step = 0;
        list = new BetterList<Constant.VoidVoidDelegate>();
        list.Add(Step01Show);
        list.Add(Step02Show);

        //调用第一步
        list[step]();
    }

    /// <summary>
    /// 创建先导页
    /// </summary>
    /// <param name="pView"></param>
    /// <param name="depth"></param>
    public static void Create(GameObject pView, int depth, ImageButtonWidget btn)
    {
        //盛放先导页的父级
        GameObject parent = CreateGuide(pView, depth);
        //新建一个脚本
        parent.AddComponent<SimpleEntrySoloGuide2>();
        //进行初始化操作
        parent.GetComponent<SimpleEntrySoloGuide2>().Init(btn);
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
        SetMaskDelegate(null);
        SetLabelTip(null);
        NextStep();
    }

    /// <summary>
    /// 第二步展示
    /// </summary>
    private void Step02Show()
    {
        if (null == assistant)
        {
            assistant = ItemAssistantWidget.Create(gameObject, mask.depth, string.Empty, true);
        }
        assistant.HideChat();
        // The hint over the entry button takes the tap on.
        assistant.HideAssistant();
        m_cEnterBtn.ShowGuide(null, mask.depth, (int)DecorateEnum.UP, HINT_LABEL_ID, Step02ClickDelegate);
    }

    /// <summary>
    /// 界面2入口按钮的点击代理
    /// </summary>
    /// <param name="pView"></param>
    private void Step02ClickDelegate(GameObject pView)
    {
        m_cEnterBtn.HideGuide(null, mask.depth);
        m_cEnterBtn.eventDelegate(pView);

        // The finish flag is set only in this click path, after the button's own click has run.
        GuideConstant.FinishGuideSimpleSoloEntry2();
    }
}
