using UnityEngine;
using Torrolia.Tool;

/// <summary>
/// Simple先导页面
/// 主页面引导
/// </summary>
public class SimpleEntryGuide : AbstractGuide
{
    /// <summary>
    /// 入口层入口按钮
    /// </summary>
    private ImageButtonWidget m_cEnterBtn;

    /// <summary>
    /// 页面构造函数
    /// </summary>
    public SimpleEntryGuide()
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
        // This reports the level-guide analytics key, the same one used by the other entry and
        // level guides.
        UMengConstant.CheckFirstIntoLevelGuide();
    }

    /// <summary>
    /// 入口层高度
    /// </summary>
    public float m_fEntryLevelHeight;

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="btn"></param>
    public void Init(ImageButtonWidget btn)
    {
        // The button is stored for step two, which shows and clicks it.
        this.m_cEnterBtn = btn;

        //继承基类的组件
        InheritComponent(this.GetComponent<AbstractGuide>(), SkipSimple, AbstractGuide.StepEnum.entry.ToString());

        step = 0;
        list = new BetterList<Constant.VoidVoidDelegate>();
        // Two steps: a chat the player taps through, then a hint on the real entry button.
        list.Add(Step01Show);
        list.Add(Step02Show);

        //调用第一步
        list[step]();
    }

    /// <summary>
    /// 创建先导页
    /// </summary>
    /// <param name="parentView"></param>
    /// <param name="depth"></param>
    public static void Create(GameObject parentView, int depth, ImageButtonWidget btn)
    {
        //盛放先导页的父级
        GameObject parentObject = CreateGuide(parentView, depth);
        //新建一个脚本,进行初始化操作
        parentObject.AddComponent<SimpleEntryGuide>().Init(btn);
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
        // The tip label is cleared before advancing so its text does not carry over into the hint
        // step.
        SetLabelTip(null);
        SetMaskDelegate(null);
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
        // The whole mask is disabled, so taps go straight to the real button and
        // Step02ClickDelegate is not called from here.
        mask.gameObject.SetActive(false);
        // The half-second delay lets the chat hide before the button hint appears.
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
