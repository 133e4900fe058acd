/*
 * Six-step reward guide on the after-win screen. Awake finds the view on the UIRoot object; Init
 * registers the steps and runs step one. Steps one, three and five end on a mask click; step two
 * waits for the view's treasureFinishDelegate, then two seconds, then hides the treasure widgets'
 * guides and advances. OnEventCallback02 finds the treasure widget behind a clicked marker through
 * ItemGuideWidget.ParentObject, and OnEventCallback03 forwards the beacon click and advances two
 * seconds later. OnEventCallback04 forwards the rank button click and marks guide one finished.
 */
using UnityEngine;
using Cyrivan;

public class ResultRewardGuide : AbstractGuide
{
    private ResultAfterWinView m_View;

    /// <summary>
    /// Counted in OnMaskCallback01; m_iCountClickTreasure is counted in OnMaskCallback02.
    /// </summary>
    private int m_iCountClickMask;
    private int m_iCountClickTreasure;

    // Use this for initialization
    void Awake()
    {
        GameObject objUIRoot = GameObject.FindGameObjectWithTag("UIRoot");
        if (null != objUIRoot)
            this.m_View = objUIRoot.GetComponent<ResultAfterWinView>();
    }

    public void Init()
    {
        // 1-初始化一些变量
        InheritComponent(this.GetComponent<AbstractGuide>(), SkipOne, AbstractGuide.StepEnum.reward.ToString());
        this.step = 0;
        this.list = new BetterList<Constant.VoidVoidDelegate>();
        this.list.Add(Step01);
        this.list.Add(Step02);
        this.list.Add(Step03);
        this.list.Add(Step04);
        this.list.Add(Step05);
        this.list.Add(Step06);

        // 2-首先一个步骤,立即执行
        list[step]();
    }

    public static void Create(GameObject origin, int depth)
    {
        GameObject Node = AbstractGuide.CreateGuide(origin, depth);

        Node.AddComponent<ResultRewardGuide>();
        Node.GetComponent<ResultRewardGuide>().Init();
    }

    // =============================================
    // step01 -对话
    private void Step01()
    {
        if (null == this.assistant)
        {
            this.assistant = ItemAssistantWidget.Create(this.gameObject, this.mask.depth, string.Empty);            
        }

        // 1-聊天文本
        SpeedUpChatMsg("Step01Invoke");
    }

    protected void Step01Invoke()
    {
        SetMaskDelegate(OnMaskCallback01);
    }

    // 只有点击Mask才会应用到,传递引导
    private void OnMaskCallback01(GameObject obj)
    {
        this.m_iCountClickMask++;
        SetMaskDelegate(null);
        SetLabelTip(null);

        NextStep();
    }


    // step02 -聊天和事件,及下一个事件的触发
    private void Step02()
    {
        if (null == this.assistant)
        {
            this.assistant = ItemAssistantWidget.Create(this.gameObject, this.mask.depth, string.Empty);
        }

        // 1-聊天文本
        this.assistant.HideChat();

        // 2-直接
        // 需要动画执行完毕才会有效果
        if (null != this.m_View)
        {
            // This delegate is the only route out of step two, so with no view found the guide
            // stays on this step.
            this.m_View.treasureFinishDelegate = Step02Event01;
        }
    }

    // 最后显示的奖励界面结束
    private void Step02Event01()
    {
    	// 延迟2.0秒后显示宝箱  
        Invoke ("Step02Event01Invoke", 2.0f);
    }

	protected void Step02Event01Invoke()
    {
        //切换一次界面,显示宝箱
		foreach (ItemResultAwardTreasureWidget treasureWidget in m_View.TreasureWidgets)
		{
			// Each treasure widget's guide is hidden for the three named children at mask depth
			// before advancing.
			treasureWidget.HideGuide(new System.Collections.Generic.List<string>{"ImgTreasure","ImgGet","LabelItemGet"},this.mask.depth);
		}

        NextStep();
    }

    private void OnEventCallback02(GameObject obj)
    {
        // Works only when obj carries an ItemGuideWidget, i.e. the click came from a marker whose
        // origin was the treasure widget's object.
        ItemResultAwardTreasureWidget treasureWidget = obj.GetComponent<ItemGuideWidget>().ParentObject.GetComponent<ItemResultAwardTreasureWidget>();
        // Depth 0 is passed here, unlike the mask depth used in Step02Event01Invoke.
        treasureWidget.HideGuide(new System.Collections.Generic.List<string>{"ImgTreasure","ImgGet","LabelItemGet"}, 0);
        treasureWidget.eventDelegate(obj);
    }


    // step03 -聊天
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
        SetMaskDelegate(OnMaskCallback02);
    }

    // 只有点击Mask才会应用到,传递引导
    private void OnMaskCallback02(GameObject obj)
    {
        this.m_iCountClickTreasure++;
        SetMaskDelegate(null);
        SetLabelTip(null);

        NextStep();
    }


    // step04 -聊天及触发事件
    private void Step04()
    {
        if (null == this.assistant)
        {
            this.assistant = ItemAssistantWidget.Create(this.gameObject, this.mask.depth, string.Empty);
        }

        // 1-聊天文本
        SpeedUpChatMsg("Step04Invoke");
    }

    // 传递引导
    protected void Step04Invoke()
    {
    }

    // 直接切换代理,只有当点击了UITexture红包区域才会回调给调用者
    private void OnEventCallback03(GameObject obj)
    {
        m_View.BeaconWidget.HideGuide(new System.Collections.Generic.List<string>{"ImgTreasure","ImgGet","LabelItemGet"}, 0);
        m_View.BeaconWidget.eventDelegate(obj);                    // 调用宝箱回调函数

        // NextStep runs two seconds after the beacon handler.
        Invoke("Step04EventInvoke", 2.0f);
    }

    protected void Step04EventInvoke()
    {
        NextStep();
    }

    // step05 -点击比赛聊天
    private void Step05()
    {
        if (null == this.assistant)
        {
            this.assistant = ItemAssistantWidget.Create(this.gameObject, this.mask.depth, string.Empty);
        }

        // 1-聊天文本
        SpeedUpChatMsg("Step05Invoke");
    }

    protected void Step05Invoke()
    {
        // 2-引导
        SetMaskDelegate(OnMaskCallback03);
    }

    // 设置代理
    private void OnMaskCallback03(GameObject obj)
    {
        SetMaskDelegate(null);
        SetLabelTip(null);
        // Hides the beacon's guide at mask depth before moving to Step06.
        m_View.BeaconWidget.HideGuide(new System.Collections.Generic.List<string>{"ImgTreasure","ImgGet","LabelItemGet"},this.mask.depth);

        NextStep();
    }

    // step06 -点击比赛
    private void Step06()
    {
        if (null == this.assistant)
        {
            this.assistant = ItemAssistantWidget.Create(this.gameObject, this.mask.depth, string.Empty);
        }

        // 1-聊天文本
        SpeedUpChatMsg("Step06Invoke");
    }

    protected void Step06Invoke()
    {
    }

    private void OnEventCallback04(GameObject obj)
    {
        this.m_View.btnViewRank.eventDelegate(obj);
        // Ends with the forward and the finish mark; neither NextStep nor Remove is called here.
        GuideConstant.FinishGuideOne();  // 完成引导1
    }
}
