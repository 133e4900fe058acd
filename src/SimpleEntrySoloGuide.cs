using UnityEngine;
using Torrolia.Tool;

/// <summary>
/// Simple先导页面
/// 主页面引导
/// </summary>
public class SimpleEntrySoloGuide : AbstractGuide
{
    /// <summary>
    /// 入口层入口按钮
    /// </summary>
    private ImageButtonWidget m_cEnterBtn;

    /// <summary>
    /// 页面构造函数
    /// </summary>
    public SimpleEntrySoloGuide()
    {
    }

    /// <summary>
    /// 音效路径集
    /// </summary>
    private static readonly string[] m_vAudioPathList = new string[]{
          "Sounds/Guide/1", //指挥官台词1
          "Sounds/Guide/2"};//指挥官台词2

    /// <summary>
    /// 初始化
    /// </summary>
    private void Awake()
    {
        // Reports the shared level-guide analytics key, not a solo-specific one.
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
        InheritComponent(this.GetComponent<AbstractGuide>(), SkipSimple, AbstractGuide.StepEnum.soloentry.ToString());

        step = 0;
        list = new BetterList<Constant.VoidVoidDelegate>();
        list.Add(Step01Show);
        // Two steps: a chat the player taps through, then the entry button hint shown after a
        // delay.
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
        parent.AddComponent<SimpleEntrySoloGuide>();
        //进行初始化操作
        parent.GetComponent<SimpleEntrySoloGuide>().Init(btn);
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
        assistant.HideAssistant();
        // The mask is turned off so the real button gets the tap directly.
        mask.gameObject.SetActive(false);
        // A 0.5-second delay before the hint, the same as in SimpleEntryGuide.
        Invoke("Step02Invoke", 0.5f);
    }

    /// <summary>
    /// 第二步展示
    /// </summary>
    protected void Step02Invoke()
    {
        m_cEnterBtn.HideGuideHint();
    }

    /// <summary>
    /// 界面2入口按钮的点击代理
    /// </summary>
    /// <param name="pView"></param>
    private void Step02ClickDelegate(GameObject pView)
    {
        m_cEnterBtn.HideGuide(null, mask.depth);
        m_cEnterBtn.eventDelegate(pView);
    }
}
