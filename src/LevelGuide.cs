/*
 * Walks the player through the level screen in four steps. Create builds the guide node, attaches
 * this component and runs Init, which registers the steps and runs the first at once. Chat steps
 * play an assistant message and then arm a mask click that advances; event steps put a guide
 * marker on the first level item or the detail view's start button, and the marker callback hides
 * it, forwards the click to the element's own handler and advances. The detail view is looked up
 * by tag when step three starts, and step four retries if it was missing.
 */
using UnityEngine;
using Cyrivan;

public class LevelGuide : AbstractGuide
{
    private LevelView m_View;                         // 关卡界面,
    private LevelDetailView m_DetailView;             // 详细内容界面
    private int m_iCountClickMask;           // 点击遮罩次数

    // Use this for initialization
    void Awake()
    {
 
    }

    /// <summary>
    /// The step order in list is the order NextStep walks. Step 1 runs at once.
    /// </summary>
    public void Init(LevelView viewInstance)
    {
        // 1-获取需要使用的界面
        this.m_View = viewInstance;

        // 2-初始化一些变量
        InheritComponent(this.GetComponent<AbstractGuide>(), SkipTwo, AbstractGuide.StepEnum.level.ToString());
        this.step = 0;
        this.list = new BetterList<Constant.VoidVoidDelegate>();
        this.list.Add(Step01);
        this.list.Add(Step02);
        this.list.Add(Step03);
        this.list.Add(Step04);

        // 3-首先一个步骤,立即执行
        list[step]();
    }

    public static void Create(GameObject origin, int depth, LevelView viewInstance)
    {
        GameObject Node = AbstractGuide.CreateGuide(origin, depth);

        Node.AddComponent<LevelGuide>();
        Node.GetComponent<LevelGuide>().Init(viewInstance);
    }

    // =============================================
    // steps
    private void Step01()
    {
        // The assistant is created lazily and kept across steps, so a step creates it only when
        // none exists yet or an earlier step removed it.
        if (null == this.assistant)
        {
            this.assistant = ItemAssistantWidget.Create(this.gameObject, this.mask.depth, string.Empty);
        }

        // 1-聊天文本
        SpeedUpChatMsg("Step01Invoke");
    }

    /// <summary>
    /// Named by string in Step01, so renaming it requires changing that string too.
    /// </summary>
    protected void Step01Invoke()
    {
		// 2-设置遮罩代理,用于清理引导界面
        SetMaskDelegate(OnMaskCallback01);
    }

    // 聊天中的代理,只有点击了遮罩才有效
    private void OnMaskCallback01(GameObject obj)
    {
        this.m_iCountClickMask++;        // 遮罩点击次数累计  
        // The mask delegate is cleared before NextStep so a further mask click cannot advance
        // again.
        SetMaskDelegate(null);
        SetLabelTip(null);

        NextStep();
    }

    // step02 -事件,点击第一个关卡
    private void Step02()
    {
        if (null == this.assistant)
        {
            this.assistant = ItemAssistantWidget.Create(this.gameObject, this.mask.depth, string.Empty);
        }

        // 2-聊天文本
        this.assistant.HideChat();
        // Item (0,0) gets an upward decoration and the hint label, and its click comes back to
        // OnEventCallback02.
        this.m_View.GetItemLevelWidget(0, 0).ShowGuide(null, this.mask.depth, (int)DecorateEnum.UP, HINT_LABEL_ID, OnEventCallback02);
    }

    private void OnEventCallback02(GameObject obj)
    {
        this.m_View.GetItemLevelWidget(0, 0).HideGuide(null,this.mask.depth);
        // Forwarding to the item's own delegate keeps its normal click behaviour after the marker
        // is hidden.
        this.m_View.GetItemLevelWidget(0, 0).eventDelegate(obj);

        NextStep();
    }

    // step03 -聊天,详细关卡界面比赛开始
    private void Step03()
    {
        // Null when no object carries the tag yet; Step04 repeats the lookup.
        GameObject objLevelDetailView = GameObject.FindGameObjectWithTag("ViewLevelDetail");
        if (null != objLevelDetailView)
            this.m_DetailView = objLevelDetailView.GetComponent<LevelDetailView>();

        if (null == this.assistant)
        {
            this.assistant = ItemAssistantWidget.Create(this.gameObject, this.mask.depth, string.Empty);
        }

        // 1-聊天文本
        SpeedUpChatMsg("Step03Invoke");
    }

    protected void Step03Invoke()
    {
        // 2-设置遮罩代理,用于清理引导界面
        SetMaskDelegate(OnMaskCallback03);
    }

    // 聊天中的代理,只有点击了遮罩才有效
    private void OnMaskCallback03(GameObject obj)
    {
        SetMaskDelegate(null);
        SetLabelTip(null);

        NextStep();
    }

    // step04 -点击比赛
    private void Step04()
    {
        if (null == this.m_DetailView)
        {
            GameObject objLevelDetailView = GameObject.FindGameObjectWithTag("ViewLevelDetail");
            if (null != objLevelDetailView)
                this.m_DetailView = objLevelDetailView.GetComponent<LevelDetailView>();
        }

        // 3-如果聊天还存在,移除
        if (null != this.assistant)
        {
            // Removed and nulled so no chat shows while the start button is marked; later code
            // would recreate it on demand.
            this.assistant.Remove();
            this.assistant = null;
        }
        this.m_DetailView.btnStart.ShowGuide(null, this.mask.depth, (int)DecorateEnum.UP, HINT_LABEL_ID, OnEventCallback04);
    }

    private void OnEventCallback04(GameObject obj)
    {
        // 4-切换关闭点击代理
        this.m_DetailView.btnStart.HideGuide(null,this.mask.depth);
        // Last step: the click is forwarded, but neither NextStep nor Remove is called here.
        this.m_DetailView.btnStart.eventDelegate(obj);
    }
}
