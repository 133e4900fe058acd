using UnityEngine;
using Torrolia.Tool;
using System.Collections.Generic;

/// <summary>
/// Simple先导页面
/// 主页面引导
/// </summary>
public class SimpleMainGuide : AbstractGuide
{
    /// <summary>
    /// 主界面
    /// </summary>
    private PrimaryView m_cPrimaryView;

    /// <summary>
    /// 页面构造函数
    /// </summary>
    public SimpleMainGuide()
    { 
    }

    /// <summary>
    /// 初始化
    /// </summary>
    private void Awake()
    {
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="primaryview"></param>
    public void Init(PrimaryView primaryview)
    {
        this.m_cPrimaryView = primaryview;

        //继承基类的组件
        InheritComponent(this.GetComponent<AbstractGuide>(), SkipSimple, AbstractGuide.StepEnum.main.ToString());

        step = 0;
        list = new BetterList<Constant.VoidVoidDelegate>();
        // Step one points at the entry button, step two is a chat, step three points at the shop's
        // rank button and step four ends the guide.
        list.Add(Step01Show);
        list.Add(Step02Show);
        list.Add(Step03Invoke);
        list.Add(Step04Show);

        //调用第一步
        list[step]();
    }

    /// <summary>
    /// 创建先导页
    /// </summary>
    /// <param name="parentView"></param>
    /// <param name="depth"></param>
    public static void Create(GameObject parentView, int depth, PrimaryView primaryview)
    {
        //盛放先导页的父级
        GameObject parentObject = CreateGuide(parentView, depth);
        //新建一个脚本
        parentObject.AddComponent<SimpleMainGuide>();
        //进行初始化操作
        parentObject.GetComponent<SimpleMainGuide>().Init(primaryview);
    }

    /// <summary>
    /// The main screen takes taps again once the guide is gone, finished or skipped.
    /// </summary>
    private void OnDestroy()
    {
        m_cPrimaryView.EnableView();
    }

    /// <summary>
    /// 第一步展示
    /// </summary>
    private void Step01Show()
    {
        if (null == assistant)
        {
            assistant = ItemAssistantWidget.Create(gameObject, mask.depth, string.Empty, true);
        }
        Invoke("Step01Invoke", assistant.PrintChat(i18n.GetString(621), false));
        SpeedUpChatMsg("Step01Invoke");
    }

    /// <summary>
    /// 第一步展示
    /// </summary>
    protected void Step01Invoke()
    {
        m_cPrimaryView.m_pEntryBtn.ShowGuide(null, mask.depth, (int)DecorateEnum.UP, HINT_LABEL_ID, Step01ClickDelegate);
    }

    /// <summary>
    /// 界面1入口按钮的点击代理
    /// </summary>
    /// <param name="pView"></param>
    private void Step01ClickDelegate(GameObject pView)
    {
        m_cPrimaryView.m_pEntryBtn.HideGuide(null, mask.depth);
        // The button's own click is forwarded because the guide overlay sits over the real entry
        // button.
        m_cPrimaryView.m_pEntryBtn.eventDelegate(pView);
        NextStep();
    }

    /// <summary>
    /// 第二步展示
    /// </summary>
    private void Step02Show()
    {
        // The level screen's guide, which the level button has opened, runs first: this one waits
        // hidden until it is gone.
        gameObject.SetActive(false);
        if (GameObject.FindGameObjectsWithTag("ViewGuide").Length > 0)
        {
            Invoke("Step02Show", 0.1f);
            return;
        }
        gameObject.SetActive(true);
        if (null != assistant)
        {
            // The old widget is removed before a new one is made, so each step starts with a fresh
            // assistant and two never stack.
            assistant.Remove();
        }
        assistant = ItemAssistantWidget.Create(gameObject, mask.depth, string.Empty, true);
        Invoke("Step02Invoke", assistant.PrintChat(i18n.GetString(622), false));
        SpeedUpChatMsg("Step02Invoke");
    }

    /// <summary>
    /// 第二步展示
    /// </summary>
    protected void Step02Invoke()
    {
        SetMaskDelegate(Step02ClickDelegate);
    }

    /// <summary>
    /// 界面2入口按钮的点击代理
    /// </summary>
    /// <param name="pView"></param>
    private void Step02ClickDelegate(GameObject pView)
    {
        SetMaskDelegate(null);
        NextStep();
    }

    /// <summary>
    /// 第三步展示
    /// </summary>
    private void Step03Invoke()
    {
        m_cPrimaryView.m_pShopBtn.m_pRankBtn.ShowGuide(null, mask.depth, (int)DecorateEnum.UP, HINT_LABEL_ID, Step03ClickDelegate);
    }

    /// <summary>
    /// 界面3入口按钮的点击代理
    /// </summary>
    /// <param name="pView"></param>
    private void Step03ClickDelegate(GameObject pView)
    {
        m_cPrimaryView.m_pShopBtn.m_pRankBtn.HideGuide(null, mask.depth);
        m_cPrimaryView.m_pShopBtn.m_pRankBtn.eventDelegate(pView);
        NextStep();
    }

    /// <summary>
    /// 第四步展示
    /// </summary>
    private void Step04Show()
    {
        if (null != assistant)
        {
            assistant.Remove();
            // The field is cleared so the null check below always creates a new widget.
            assistant = null;
        }
        if (null == assistant)
        {
            assistant = ItemAssistantWidget.Create(gameObject, mask.depth, string.Empty, true);
        }
        Invoke("Step04Invoke", assistant.PrintChat(i18n.GetString(624), false));
        SpeedUpChatMsg("Step04Invoke");
    }

    /// <summary>
    /// 第四步展示
    /// </summary>
    protected void Step04Invoke()
    {
        //使用新手引导遮罩代理
        SetMaskDelegate(Step04ClickDelegate);

        //将过关引导放到先导后
        GuideConstant.FinishGuideSimpleMain();
    }

    /// <summary>
    /// 界面4入口按钮的点击代理
    /// </summary>
    /// <param name="pView"></param>
    private void Step04ClickDelegate(GameObject pView)
    {
        // Analytics records the end of the main guide and of the whole tutorial flow.
        UMengConstant.CheckFirstEndMainGuide();
        UMengConstant.CheckFirstEndGuide();
        NextStep();
        // The main view is re-enabled and its task count refreshed before the overlay removes
        // itself.
        m_cPrimaryView.EnableView();
        m_cPrimaryView.UpdateTaskCount();
        Remove();
    }
}
