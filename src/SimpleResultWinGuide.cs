/*
 * Drives the reward guide that appears after a win. Init keeps the view and a preEvent callback,
 * schedules preEvent for half a second later, and starts its single step. That step waits for the
 * view's afterShowFinishDelegate, then two seconds more, hides the guide overlay on each treasure
 * widget, records the guide as finished and removes itself. Awake fetches a ResultAfterWinView
 * from the object tagged UIRoot, but Init then overwrites that field with its own argument.
 */
using System.Collections.Generic;
using UnityEngine;

public class SimpleResultWinGuide : AbstractGuide
{
    private ResultAfterWinView resultWinView;

    private Constant.VoidVoidDelegate preEvent;

    void Awake()
    {
        UMengConstant.CheckFirstIntoRewardGuide();

        GameObject uiRoot = GameObject.FindGameObjectWithTag("UIRoot");
        if (null != uiRoot)
        {
            resultWinView = uiRoot.GetComponent<ResultAfterWinView>();
        }
    }

    public void Init(ResultAfterWinView resultWinView, Constant.VoidVoidDelegate preEvent)
    {
        this.resultWinView = resultWinView;
        this.preEvent = preEvent;

        /* 初始化继承自AbstractGuide的数据 */
        InheritComponent(GetComponent<AbstractGuide>(), SkipSimple, StepEnum.reward.ToString());

        /* 初始化当前步骤数据 */
        this.step = 0;
        this.list = new BetterList<Constant.VoidVoidDelegate>();
        // The method group binds to the parameterless Step01Event01 overload, which matches
        // VoidVoidDelegate, and not to the GameObject overload.
        this.list.Add(Step01Event01);
        // InitInvoke calls preEvent without a check, so preEvent must not be null. It fires 0.5 s
        // after the first step has already registered its callback.
        Invoke("InitInvoke", 0.5f);
        this.list[0]();
    }

    protected void InitInvoke()
    {
        this.preEvent();
    }

    public static void Create(GameObject parent, int depth, ResultAfterWinView resultWinView, Constant.VoidVoidDelegate preEvent)
    {
        GameObject guide = CreateGuide(parent, depth);
        guide.AddComponent<SimpleResultWinGuide>();
        guide.GetComponent<SimpleResultWinGuide>().Init(resultWinView, preEvent);
    }

    void Step01Event01()
    {
        // If the view is null, no callback is registered and the guide stays on this step.
        if (null != resultWinView)
        {
            resultWinView.afterShowFinishDelegate = Step01Event02;
        }
    }

    void Step01Event02()
    {
        // Invoke looks up Step01Event01Invoke by name, so the string and the method must be
        // renamed together.
        Invoke("Step01Event01Invoke", 2);
    }

    protected void Step01Event01Invoke()
    {
        foreach (ItemResultAwardTreasureWidget item in resultWinView.TreasureWidgets)
        {
            item.HideGuide(new List<string>() { "ImgTreasure", "ImgGet", "LabelItemGet" }, mask.depth);
        }

        NextStep();

        UMengConstant.CheckFirstEndRewardGuide();

        GuideConstant.FinishGuideSimpleResultWin();

        Remove();
    }

    void Step01Event01(GameObject go)
    {
        // This tap handler goes from the tapped guide widget to the ItemResultAwardTreasureWidget
        // on its ParentObject, hides that widget's guide parts at depth 0, and then passes the tap
        // on to the widget's own eventDelegate.
        ItemResultAwardTreasureWidget rewardTreasureWidget = go.GetComponent<ItemGuideWidget>().ParentObject.GetComponent<ItemResultAwardTreasureWidget>();
        rewardTreasureWidget.HideGuide(new List<string>() { "ImgTreasure", "ImgGet", "LabelItemGet" }, 0);
        rewardTreasureWidget.eventDelegate(go);
    }
}
