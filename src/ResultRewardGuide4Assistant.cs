/*
 * One-step assistant guide on the after-win screen. Init parks the guide node 1000 units below its
 * place and, two seconds later, InitInvoke moves it back, builds the step list and runs the chat
 * step. OnEventCallback01 forwards a click to the view's rank button.
 */
using UnityEngine;
using Cyrivan;

public class ResultRewardGuide4Assistant : AbstractGuide
{
    private ResultAfterWinView m_View;

    // Use this for initialization
    void Awake()
    {
        GameObject objUIRoot = GameObject.FindGameObjectWithTag("UIRoot");
        if (null != objUIRoot)
            this.m_View = objUIRoot.GetComponent<ResultAfterWinView>();
    }

    public void Init()
    {
    	// A-延迟2.0秒后,进行聊天及引导流程
    	this.transform.localPosition = new Vector3(0, -1000, 0);
        // 1-初始化一些变量
        InheritComponent(this.GetComponent<AbstractGuide>(), SkipThree, AbstractGuide.StepEnum.reward.ToString());

        // step and list are set only in InitInvoke, so the guide has no steps during the
        // two-second wait.
        Invoke("InitInvoke", 2.0f);
    }

	protected void InitInvoke()
    {
        // The node returns to its place as the chat begins.
        this.transform.localPosition = new Vector3(0, 0, 0);
        this.step = 0;
        this.list = new BetterList<Constant.VoidVoidDelegate>();
        this.list.Add(Step01);

        // 2-首先一个步骤,立即执行
        list[step]();
	}

    public static void Create(GameObject origin, int depth)
    {
        GameObject Node = AbstractGuide.CreateGuide(origin, depth);

        Node.AddComponent<ResultRewardGuide4Assistant>();
        Node.GetComponent<ResultRewardGuide4Assistant>().Init();
    }

    // =============================================
    // step01 -对话
    private void Step01()
    {
        if (null == this.assistant)
        {
            this.assistant = ItemAssistantWidget.Create(this.gameObject, this.mask.depth, string.Empty, false);
        }

        // 1-聊天文本
        SpeedUpChatMsg("Step01Invoke");
    }

    protected void Step01Invoke()
    {
    }

    // 只有点击Mask才会应用到,传递引导
    private void OnEventCallback01(GameObject obj)
    {
        this.m_View.btnViewRank.eventDelegate(obj);
    }
}
