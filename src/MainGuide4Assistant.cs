/*
 * Runs a six-step assistant guide on the main screen, started by Create and Init like the other
 * guides but passing SkipThree. Each step shows an assistant message; steps two and four then wait
 * for a mask click, while the callbacks for steps one, three and five advance when called. Steps
 * two and six discard the current assistant and create a fresh one instead of reusing it. Step six
 * marks guide three finished and refreshes the task count on entry, and OnEventCallback06
 * re-enables the view, forwards the task button click and removes the guide.
 */
using UnityEngine;
using Cyrivan;

public class MainGuide4Assistant : AbstractGuide
{
    private PrimaryView m_View;                 // 主界面

    public void Init(PrimaryView viewInstance)
    {
        // 1-获取需要使用的界面
        this.m_View = viewInstance;

        // 2-初始化一些变量
        InheritComponent(this.GetComponent<AbstractGuide>(), SkipThree, AbstractGuide.StepEnum.main.ToString());
        this.step = 0;
        this.list = new BetterList<Constant.VoidVoidDelegate>();
        this.list.Add(Step01);
        this.list.Add(Step02);
        this.list.Add(Step03);
        this.list.Add(Step04);
        this.list.Add(Step05);
        this.list.Add(Step06);

        // 3-首先一个步骤,立即执行
        list[step]();
    }

    public static void Create(GameObject origin, int depth, PrimaryView viewInstance)
    {
        GameObject Node = AbstractGuide.CreateGuide(origin, depth);

        Node.AddComponent<MainGuide4Assistant>();
        Node.GetComponent<MainGuide4Assistant>().Init(viewInstance);
    }

	// =============================================
	// step01 -对话及回调
	private void Step01()
    {
        if (null == this.assistant)
        {
            this.assistant = ItemAssistantWidget.Create(this.gameObject, this.mask.depth,string.Empty);
        }

        // 1-聊天文本
        SpeedUpChatMsg("Step01Invoke");
    }

    protected void Step01Invoke()
    {
    }

    private void OnEventCallback01(GameObject obj)
    {
        // 2-切换关闭界面
        m_View.btnShowRating.HideGuide(null, this.mask.depth);
        // The rating button's own handler runs before the guide advances.
        m_View.btnShowRating.eventDelegate(obj);

        NextStep();
    }


    // step02- 对话 
    private void Step02()
    {
        // Unlike most steps, the assistant is always replaced here: the old one is removed and the
        // field is overwritten by a new widget.
        if (null != this.assistant)
        {
            this.assistant.Remove();
        }
        this.assistant = ItemAssistantWidget.Create(this.gameObject, this.mask.depth, string.Empty);

        // 1-聊天文本
        SpeedUpChatMsg("Step02Invoke");
    }
    protected void Step02Invoke()
    {
    	// 2-引导
        SetMaskDelegate(OnMaskCallback02);
    }
    
    // 聊天中的代理,只有点击了遮罩才有效
    private void OnMaskCallback02(GameObject obj)
    {
        // The mask is cleared before advancing so a further click does nothing.
        SetMaskDelegate(null);
        SetLabelTip(null);

        NextStep();
    }

    // step03 -聊天及回调
    private void Step03()
    {
        if (null == this.assistant)
        {
            this.assistant = ItemAssistantWidget.Create(this.gameObject, this.mask.depth, string.Empty);
        }

        // 1-聊天文本
        SpeedUpChatMsg("Step03Invoke");
    }

    protected void Step03Invoke()
    {
    }

    private void OnEventCallback03(GameObject obj)
    {
        // Only advances; no marker or view state is touched.
        NextStep();
    }

    // step04 -聊天
    private void Step04()
    {
        if (null == this.assistant)
        {
            this.assistant = ItemAssistantWidget.Create(this.gameObject, this.mask.depth, string.Empty);
        }

        // 1-聊天文本
        SpeedUpChatMsg("Step04Invoke");
    }

    protected void Step04Invoke()
    {
        // 2-设置遮罩代理,用于清理引导界面
        SetMaskDelegate(OnMaskCallback04);
    }

    // 聊天中的代理,只有点击了遮罩才有效
    private void OnMaskCallback04(GameObject obj)
    {
        SetMaskDelegate(null);
        SetLabelTip(null);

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
        // The close button belongs to guideScreenWidget rather than to the view itself.
        m_View.guideScreenWidget.btnCloseView.HideGuide(null, this.mask.depth);
        m_View.guideScreenWidget.btnCloseView.eventDelegate(obj);

        NextStep();
    }
	
	// step 06
	private void Step06()
    { 
	     // Finishing guide three and refreshing the task count happen as soon as step six starts,
	     // before its message shows or the task button is clicked.
	     GuideConstant.FinishGuideThree();   //  完成引导3
        m_View.UpdateTaskCount();
	    if (null != this.assistant)
	    {
	        this.assistant.Remove();
	    }
	    this.assistant = ItemAssistantWidget.Create(this.gameObject, this.mask.depth, string.Empty);

	    // 1-聊天文本
	    SpeedUpChatMsg("Step06Invoke");
	}

    protected void Step06Invoke()
    {
    }

    private void OnEventCallback06(GameObject obj)
    {
        m_View.EnableView();
        m_View.btnTask.HideGuide(null, this.mask.depth);
        m_View.btnTask.eventDelegate(obj);

        // Ends the guide after the task button's handler has run.
        Remove();    // 完成不需要二次提示
    }
}
