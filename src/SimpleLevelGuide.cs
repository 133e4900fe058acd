using UnityEngine;
using Torrolia.Tool;

/// <summary>
/// Simple先导页面
/// 关卡界面引导
/// </summary>
public class SimpleLevelGuide : AbstractGuide
{
    /// <summary>
    /// 关卡界面
    /// </summary>
    private LevelView m_cLevelView;

    /// <summary>
    /// 关卡详情界面
    /// </summary>
    private LevelDetailView m_cLevelDetailView;

    /// <summary>
    /// 页面构造函数
    /// </summary>
    public SimpleLevelGuide()
    {
    }

    /// <summary>
    /// 音效路径集
    /// </summary>
    private static readonly string[] m_vAudioPathList = new string[]{
          "Sounds/Guide/3", //指挥官台词3
          "Sounds/Guide/4", //指挥官台词4
          "Sounds/Guide/5", //指挥官台词5
          "Sounds/Guide/6"};//指挥官台词6

    /// <summary>
    /// 初始化
    /// </summary>
    private void Awake()
    {
        // Reports the level-guide analytics key.
        UMengConstant.CheckFirstIntoLevelGuide();
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="levelview"></param>
    public void Init(LevelView levelview)
    {
        this.m_cLevelView = levelview;

        //继承基类的组件
        InheritComponent(this.GetComponent<AbstractGuide>(), SkipSimple, AbstractGuide.StepEnum.level.ToString());

        step = 0;
        list = new BetterList<Constant.VoidVoidDelegate>();
        // Only steps three and four are listed; Step01Show and Step02Show never run.
        list.Add(Step03Show);
        list.Add(Step04Show);

        //调用第一步
        list[step]();
    }

    /// <summary>
    /// 创建先导页
    /// </summary>
    /// <param name="pView"></param>
    /// <param name="depth"></param>
    public static void Create(GameObject pView, int depth, LevelView levelview)
    {
        //盛放先导页的父级
        GameObject parent = CreateGuide(pView, depth);
        //新建一个脚本
        parent.AddComponent<SimpleLevelGuide>();
        //进行初始化操作
        parent.GetComponent<SimpleLevelGuide>().Init(levelview);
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
        Invoke("Step01Invoke", assistant.PrintChat(i18n.GetString(641), false));
        SpeedUpChatMsg("Step01Invoke");
        SetMaskDelegate(Step01ClickDelegate);
    }

    /// <summary>
    /// 第一步展示
    /// </summary>
    protected void Step01Invoke()
    {
    }

    /// <summary>
    /// 界面1入口按钮的点击代理
    /// </summary>
    /// <param name="pView"></param>
    private void Step01ClickDelegate(GameObject pView)
    {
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
        Invoke("Step02Invoke", assistant.PrintChat(i18n.GetString(642), false));
        SpeedUpChatMsg("Step02Invoke");
        SetMaskDelegate(Step02ClickDelegate);
    }

    /// <summary>
    /// 第二步展示
    /// </summary>
    protected void Step02Invoke()
    {
    }

    /// <summary>
    /// 界面2入口按钮的点击代理
    /// </summary>
    /// <param name="pView"></param>
    private void Step02ClickDelegate(GameObject pView)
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
        Invoke("Step03Invoke", assistant.PrintChat(i18n.GetString(643), false));
        SpeedUpChatMsg("Step03Invoke");
    }

    /// <summary>
    /// 第三步展示
    /// </summary>
    protected void Step03Invoke()
    {
        //使用新手引导遮罩代理
        SetMaskDelegate(Step03ClickDelegate);
    }

    /// <summary>
    /// 界面3入口按钮的点击代理
    /// </summary>
    /// <param name="pView"></param>
    private void Step03ClickDelegate(GameObject pView)
    {
        SetMaskDelegate(null);
        NextStep();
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
        assistant.HideChat();
        assistant.HideAssistant();
        // The 0.5-second timer and the chat speed-up both set the same handler, so whichever comes
        // second has no further effect.
        Invoke("Step04Invoke", 0.5f);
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
        // The widget is fetched by its position (0, 0) and clicked by hand; that ends the guide.
        m_cLevelView.GetItemLevelWidget(0, 0).HideGuide(null, mask.depth);
        m_cLevelView.GetItemLevelWidget(0, 0).eventDelegate(pView);
        GuideConstant.FinishGuideSimpleLevel();
        Remove();
    }
}
