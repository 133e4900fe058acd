/*
 * A one-step level-screen guide. Create builds the guide parent at the given depth, adds this
 * component and calls Init with the level view. Init stores the view, takes over the base
 * components under the level2 step name and runs the single step. That step hides the assistant's
 * chat and figure, schedules Step01Invoke after half a second, hands the same method name to
 * SpeedUpChatMsg and clears the mask handler.
 */
using UnityEngine;
using Torrolia.Tool;

/// <summary>
/// Simple先导页面
/// 关卡界面引导
/// </summary>
public class SimpleLevelGuide3 : AbstractGuide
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
    /// 音效路径集
    /// </summary>
    private static readonly string[] m_vAudioPathList = new string[]{
          "Sounds/Guide/21"
          };

    /// <summary>
    /// 页面构造函数
    /// </summary>
    public SimpleLevelGuide3()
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
    /// <param name="levelview"></param>
    public void Init(LevelView levelview)
    {
        this.m_cLevelView = levelview;

        //继承基类的组件
        InheritComponent(this.GetComponent<AbstractGuide>(), SkipSimple, AbstractGuide.StepEnum.level2.ToString());

        // Step is reset to 0 before the list is built, so the list[step] call below runs
        // Step01Show.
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
        parent.AddComponent<SimpleLevelGuide3>();
        //进行初始化操作
        parent.GetComponent<SimpleLevelGuide3>().Init(levelview);
    }

    private void Step01Show()
    {
        if (null == assistant)
        {
            // The assistant is made only when none exists yet, and it is placed at the mask's
            // depth.
            assistant = ItemAssistantWidget.Create(gameObject, mask.depth, string.Empty, true);
        }
        assistant.HideChat();
        assistant.HideAssistant();
        Invoke("Step01Invoke", 0.5f);
        SpeedUpChatMsg("Step01Invoke");
        SetMaskDelegate(null);
    }

    protected void Step01Invoke()
    {
    }

    private void Step01Invoke2(GameObject pView)
    {
        // The hint on the level item at position (0, 2) is hidden first, and then the item's own
        // click handler runs with the tapped object.
        m_cLevelView.GetItemLevelWidget(0, 2).HideGuide(null, mask.depth);
        m_cLevelView.GetItemLevelWidget(0, 2).eventDelegate(pView);
    }
}
