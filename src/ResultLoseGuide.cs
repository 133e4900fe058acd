/*
 * One-step lose guide on the result screen. Awake finds the ResultView on the UIRoot-tagged
 * object, and Init registers and runs a chat step. OnEventCallback01 destroys that view, if found,
 * and restarts the race through RaceManager.
 */
using UnityEngine;

public class ResultLoseGuide : AbstractGuide
{
    private ResultView m_View;

    // Use this for initialization
    void Awake()
    {
        // Awake runs during AddComponent in Create, so m_View is looked up before Init runs.
        GameObject objUIRoot = GameObject.FindGameObjectWithTag("UIRoot");
        if (null != objUIRoot)
            this.m_View = objUIRoot.GetComponent<ResultView>();
    }

    public void Init()
    {
        // 1-初始化一些变量
        InheritComponent(this.GetComponent<AbstractGuide>(), SkipOne, AbstractGuide.StepEnum.lose.ToString());
        this.step = 0;
        this.list = new BetterList<Constant.VoidVoidDelegate>();
        this.list.Add(Step01);

        // 2-首先一个步骤,立即执行
        list[step]();
    }

    public static void Create(GameObject origin, int depth)
    {
        GameObject Node = AbstractGuide.CreateGuide(origin, depth);

        Node.AddComponent<ResultLoseGuide>();
        Node.GetComponent<ResultLoseGuide>().Init();
    }

	// =============================================
	// steps
	private void Step01()
    {
        if (null == this.assistant)
        {
            this.assistant = ItemAssistantWidget.Create(this.gameObject, this.mask.depth, string.Empty, false);
        }

        // 2-助手聊天
        SpeedUpChatMsg("Step01Invoke");
    }

    protected void Step01Invoke()
    {
    }

    private void OnEventCallback01(GameObject obj)
    {
        // 4-移除比赛界面
        if (null != this.m_View)
        {
            // Destroys the whole result view object; the race restart below runs whether or not it
            // was found.
            Destroy(this.m_View.gameObject);
        }

		// 5-比赛正式开始
        RaceManager.instance.mSession.RestartRace();
	}

	private static void OnEventCallback(GameObject obj)
	{
		Debug.Log("test");
	}
}
