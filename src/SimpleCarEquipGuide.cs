using UnityEngine;
using Torrolia.Tool;

/// <summary>
/// Simple先导页面
/// 装备车身引导
/// </summary>
public class SimpleCarEquipGuide : AbstractGuide
{
    /// <summary>
    /// 页面构造函数
    /// </summary>
    public SimpleCarEquipGuide()
    {
    }

    /// <summary>
    /// 初始化页面
    /// </summary>
    private void Awake()
    {
        // Analytics records entry into the equip tutorial as soon as the component is added,
        // before Init runs.
        UMengConstant.CheckFirstIntoEquipGuide();
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="uiview"></param>
    public void Init(CarEquipView uiview)
    {
        //继承基类的组件
        InheritComponent(GetComponent<AbstractGuide>(), new UIEventListener.VoidDelegate(SkipSimple), AbstractGuide.StepEnum.equip.ToString());

        // The step list holds a single step, so this guide ends in its first click rather than
        // through further NextStep calls.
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
    public static void Create(GameObject pView, int depth, CarEquipView carequipview)
    {
        //盛放先导页的父级
        GameObject parent = AbstractGuide.CreateGuide(pView, depth);
        //新建一个脚本
        parent.AddComponent<SimpleCarEquipGuide>();
        //进行初始化操作
        parent.GetComponent<SimpleCarEquipGuide>().Init(carequipview);
    }

    /// <summary>
    /// 第一步展示
    /// </summary>
    private void Step01Show()
    {
        // The assistant widget is created lazily so that a step re-entered later reuses the same
        // widget instead of stacking a second one.
        if (null == assistant)
        {
            assistant = ItemAssistantWidget.Create(gameObject, mask.depth, string.Empty, true);
        }
        // The name passed here is a method on this class that is run by name, so renaming
        // Step01Invoke breaks the step silently.
        Invoke("Step01Invoke", assistant.PrintChat(i18n.GetString(671), false));
        SpeedUpChatMsg("Step01Invoke");
    }

    /// <summary>
    /// 第一步展示
    /// </summary>
    protected void Step01Invoke()
    {
        //使用新手引导遮罩代理
        SetMaskDelegate(Step01ClickDelegate);
    }

    /// <summary>
    /// 界面1入口按钮的点击代理
    /// </summary>
    /// <param name="pView"></param>
    private void Step01ClickDelegate(GameObject pView)
    {
        //友盟统计
        UMengConstant.CheckFirstEndEquipGuide();
        // The guide is marked finished before Remove, so the flag is already set even if removal
        // tears down this object.
        GuideConstant.FinishGuideSimpleCarEquip();
        //移除
        Remove();
    }
}
