/*
 * One-step win guide on the result screen: Awake takes the ResultView from the UIRoot-tagged
 * object, Init registers a chat step with SkipOne and runs it, and OnEventCallback01 forwards a
 * click to the view's next button.
 */
using UnityEngine;

public class ResultWinGuide : AbstractGuide
{
    private ResultView m_View;

    // Use this for initialization
    void Awake()
    {
        // Runs during AddComponent in Create, before Init, so the view is looked up before the
        // step starts.
        GameObject objUIRoot = GameObject.FindGameObjectWithTag("UIRoot");
        if (null != objUIRoot)
            this.m_View = objUIRoot.GetComponent<ResultView>();
    }

    public void Init()
    {
        // 1-初始化一些变量
        InheritComponent(this.GetComponent<AbstractGuide>(), SkipOne, AbstractGuide.StepEnum.win.ToString());
        this.step = 0;
        this.list = new BetterList<Constant.VoidVoidDelegate>();
        this.list.Add(Step01);

        // 2-首先一个步骤,立即执行
        list[step]();
    }

    public static void Create(GameObject origin, int depth)
    {
        GameObject Node = AbstractGuide.CreateGuide(origin, depth);

        Node.AddComponent<ResultWinGuide>();
        Node.GetComponent<ResultWinGuide>().Init();
    }

	// =============================================
	// step01 -聊天及引导
	private void Step01()
    {
        if (null == this.assistant)
        {
            this.assistant = ItemAssistantWidget.Create(this.gameObject, this.mask.depth,string.Empty,false);
        }

        // 1-聊天文本
        SpeedUpChatMsg("Step01Invoke");
    }

    protected void Step01Invoke()
    {
    }

    private void OnEventCallback01(GameObject obj)
    {
        this.m_View.btnNext.eventDelegate(obj);
    }
}
