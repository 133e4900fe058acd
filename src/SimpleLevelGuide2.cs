using UnityEngine;
using Torrolia.Tool;

/// <summary>
/// Simple先导页面
/// 关卡界面引导
/// </summary>
public class SimpleLevelGuide2 : AbstractGuide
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
    public SimpleLevelGuide2()
    {
    }

    /// <summary>
    /// 音效路径集
    /// </summary>
    private static readonly string[] m_vAudioPathList = new string[]{
          "Sounds/Guide/21"
          };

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
        InheritComponent(this.GetComponent<AbstractGuide>(), SkipSimple, AbstractGuide.StepEnum.level2.ToString());

        step = 0;
        list = new BetterList<Constant.VoidVoidDelegate>();
        list.Add(Step01Show);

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
        parent.AddComponent<SimpleLevelGuide2>();
        //进行初始化操作
        parent.GetComponent<SimpleLevelGuide2>().Init(levelview);
    }

    /// <summary>
    /// The single step hides the assistant and clears mask taps, leaving the level item for the
    /// player to tap.
    /// </summary>
    private void Step01Show()
    {
        if (null == assistant)
        {
            assistant = ItemAssistantWidget.Create(gameObject, mask.depth, string.Empty, true);
        }
        assistant.HideChat();
        assistant.HideAssistant();
        // After half a second Step01Invoke lays the hint over the level item.
        Invoke("Step01Invoke", 0.5f);
        SpeedUpChatMsg("Step01Invoke");
        SetMaskDelegate(null);
    }

    protected void Step01Invoke()
    {
        m_cLevelView.GetItemLevelWidget(0, 1).ShowGuide(null, mask.depth, (int)DecorateEnum.UP, HINT_LABEL_ID, Step01Invoke2);
    }

    /// <summary>
    /// The hint's tap: it clicks the level item at position (0, 1) and ends the guide.
    /// </summary>
    private void Step01Invoke2(GameObject pView)
    {
        m_cLevelView.GetItemLevelWidget(0, 1).HideGuide(null, mask.depth);
        m_cLevelView.GetItemLevelWidget(0, 1).eventDelegate(pView);
        GuideConstant.FinishGuideSimpleLevel2();
        Remove();
    }
}
