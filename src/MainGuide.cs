/*
 * Guides the main screen in five steps, built like the other guides: Create attaches the component
 * and Init fills the step list and runs step one. Steps one and three show an assistant message
 * and then wait for a mask click; step three first looks up the sign-in view by tag. Step four
 * removes the assistant and marks the sign-in button, whose callback hides the sign-in and close
 * markers, forwards the click to the close button's handler and advances. Steps two and five only
 * play a message; OnEventCallback05 re-enables the view, forwards to the start-race button and
 * removes the guide.
 */
using UnityEngine;
using Cyrivan;

// 主界面的引导,第一次进入游戏时候大界面时候给予的引导提示
public class MainGuide : AbstractGuide
{
    private PrimaryView m_View;                 // 主界面
    private SignInView m_SignInView;            // 签到界面

    /// <summary>
    /// Incremented on each OnMaskCallback01 call.
    /// </summary>
    private int m_iCountClickMask;              // 点击遮罩次数

    // Use this for initialization
    void Awake()
    {
        
    }
	
    // 主界面引导
	public void Init(PrimaryView viewInstance)
    {
        // 1-获取需要使用的界面
        this.m_View = viewInstance;

        // 2-初始化一些变量
        InheritComponent(this.GetComponent<AbstractGuide>(), SkipTwo, AbstractGuide.StepEnum.main.ToString());
        this.step = 0;
        this.list = new BetterList<Constant.VoidVoidDelegate>();
        this.list.Add(Step01);
        this.list.Add(Step02);
        this.list.Add(Step03);
        this.list.Add(Step04);
        this.list.Add(Step05);

        // 3-首先一个步骤,立即执行
        list[step]();
	}

    public static void Create(GameObject origin, int depth, PrimaryView viewInstance)
    {
        GameObject Node = AbstractGuide.CreateGuide(origin, depth);

        Node.AddComponent<MainGuide>();
        Node.GetComponent<MainGuide>().Init(viewInstance);
    }

	// =============================================
	// step01 -对话及回调
	private void Step01()
    {
        if (null == this.assistant)
        {
            // Created only when no assistant exists, so one chat widget is shared across steps.
            this.assistant = ItemAssistantWidget.Create(this.gameObject, this.mask.depth,string.Empty);
        }

        // 1-聊天文本
        SpeedUpChatMsg("Step01Invoke");
    }

    protected void Step01Invoke()
    {
    	// 2-设置遮罩代理,用于清理引导界面
        SetMaskDelegate(OnMaskCallback01);
    }

    // 聊天中的代理,只有点击了遮罩才有效
    private void OnMaskCallback01(GameObject obj)
    {
        this.m_iCountClickMask++;        // 遮罩点击次数累计  
        SetMaskDelegate(null);
        SetLabelTip(null);

        NextStep();
    }


    // step02 -事件,点击比赛标签,进入比赛界面
    private void Step02()
    {
        if (null == this.assistant)
        {
            this.assistant = ItemAssistantWidget.Create(this.gameObject, this.mask.depth,string.Empty);
        }

        // 1-聊天文本
        SpeedUpChatMsg("Step02Invoke");
    }

    protected void Step02Invoke()
    {
    }

    /// <summary>
    /// Hides the race button's marker, lets its own handler run, then moves on to Step03.
    /// </summary>
    private void OnEventCallback02(GameObject obj)
    {
        m_View.btnRace.HideGuide(null, this.mask.depth);
        m_View.btnRace.eventDelegate(obj);

        NextStep();
    }


    // step03 -聊天,获得签到界面
    private void Step03()
    {
        // Null when no object carries the tag, in which case Step04 shows no marker and nothing
        // advances from it.
        GameObject objSignInView = GameObject.FindGameObjectWithTag("ViewSignIn");
        if (null != objSignInView)
            this.m_SignInView = objSignInView.GetComponent<SignInView>();

        if (null == this.assistant)
        {
            this.assistant = ItemAssistantWidget.Create(this.gameObject, this.mask.depth,string.Empty);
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


    // step04 -引导状态
    private void Step04()
    {
        // The assistant is removed before the marker appears so only the sign-in button is
        // highlighted.
        if (null != this.assistant)
        {
            this.assistant.Remove();
            this.assistant = null;
        }

        // 4-设置指引界面状态
        if (null != this.m_SignInView && null != this.m_SignInView.btnSignIn)
        {
            // The callback is wired only when the view and button exist, which is why
            // OnEventCallback04 uses m_SignInView without checking it.
            this.m_SignInView.btnSignIn.ShowGuide(null, mask.depth, (int)DecorateEnum.UP, HINT_LABEL_ID, OnEventCallback04);
        }
    }

    /// <summary>
    /// Advances without touching the mask or any marker.
    /// </summary>
    private void Step04Invoke()
    {
        NextStep();
    }

    private void OnEventCallback04(GameObject obj)
    {
        if (null != this.m_SignInView.btnSignIn)
        {
            this.m_SignInView.btnSignIn.HideGuide(null,mask.depth);
        }
        // Closing the sign-in view is routed through btnClose's handler; then the guide moves on.
        this.m_SignInView.btnClose.HideGuide(null,mask.depth);
        m_SignInView.btnClose.eventDelegate(obj);

        NextStep();
    }

    // step05 -聊天及回调
    private void Step05()
    {
        if (null == this.assistant)
        {
            this.assistant = ItemAssistantWidget.Create(this.gameObject, this.mask.depth,string.Empty);
        }

        // 1-聊天文本
        SpeedUpChatMsg("Step05Invoke");
    }

    protected void Step05Invoke()
    {
    }

    private void OnEventCallback05(GameObject obj)
    {
        // The view is enabled again before the start button's handler runs, and Remove follows so
        // the guide is not shown twice.
        m_View.EnableView();
        m_View.btnStartRace.HideGuide(null, this.mask.depth);
        m_View.btnStartRace.eventDelegate(obj);

        // 完成不需要二次提示
        Remove();
    }
}
