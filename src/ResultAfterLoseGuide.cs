/*
 * Shows one assistant message with caller-supplied words on the after-lose screen, hiding the
 * treasure button meanwhile. After the message, a mask click restores the button and removes the
 * guide. null is passed to InheritComponent as the skip argument.
 */
using UnityEngine;

public class ResultAfterLoseGuide : AbstractGuide
{
    private AfterLoseView m_View;                   // 输掉界面
    private string m_strWords;                      // 助手内容

    public void Init(AfterLoseView viewInstance, string strWords)
    {
        // 1-获取需要使用的界面
        this.m_View = viewInstance;
        this.m_strWords = strWords;
        
        // 2-初始化一些变量
        InheritComponent(this.GetComponent<AbstractGuide>(), null, AbstractGuide.StepEnum.lose.ToString());
        this.step = 0;
        this.list = new BetterList<Constant.VoidVoidDelegate>();
        this.list.Add(Step01);

        // 3-首先一个步骤,立即执行
        list[step]();

    }

    public static void Create(GameObject origin, int depth, AfterLoseView viewInstance, string strWords)
    {
        GameObject Node = AbstractGuide.CreateGuide(origin, depth);

        Node.AddComponent<ResultAfterLoseGuide>();
        Node.GetComponent<ResultAfterLoseGuide>().Init(viewInstance, strWords);
    }

    // =============================================
    // steps
    private void Step01()
    {
        // Hidden until OnMaskCallback01 shows it again.
        this.m_View.btnTreasure.gameObject.SetActive(false);

        if (null == this.assistant)
        {
            this.assistant = ItemAssistantWidget.Create(this.gameObject, this.mask.depth, string.Empty, false);
        }

        // 1-聊天文本
        float fLength = this.assistant.PrintChat(this.m_strWords,false);

		// 文本显示完以后
		// 点击任意位置退出,需要更换代理
        Invoke("Step01Invoke", fLength);
        // Step01Invoke is named both here and in the timed Invoke above; it only sets the mask
        // delegate, so reaching it twice leaves the same handler.
        SpeedUpChatMsg("Step01Invoke");
    }

    protected void Step01Invoke()
    {
    	// 2-设置遮罩代理,用于清理引导界面
        SetMaskDelegate(OnMaskCallback01);
    }

    private void OnMaskCallback01(GameObject obj)
    {
        // Restores the button hidden in Step01 before the guide is removed.
        this.m_View.btnTreasure.gameObject.SetActive(true);

		// 取消等待
		SetMaskDelegate(null);
        SetLabelTip(null);
        Remove();
    }
}
