/*
 * Runs the garage tutorial as nine step delegates built in Init, and the first one starts at once.
 * Every StepNNEntry creates the shared assistant widget on first need. It then either arms
 * SpeedUpChatMsg with the name of its StepNNInvoke method or hides the chat. Some Invoke methods
 * install mask handlers. The Event handlers pass taps on to buttons of carView or of the upgrade
 * and equip views looked up during the steps, hide their highlights and call NextStep. Skipping
 * calls SkipTwo, and the last step marks guide two finished.
 */
using UnityEngine;

public class CarGuide : AbstractGuide
{
    private CarView carView;
    private CarUpgradeView upgradeView;
    private CarEquipView equipView;

    /// <summary>
    /// Tap counters: eventStep01 counts taps handled by Step01Event, eventStep02 those by
    /// Step07Event, and eventStep08 those by Step08Event.
    /// </summary>
    private int eventStep01;
    /// <summary>
    /// step02Num and per count taps in Step04Event and Step05Event. Step04Entry resets both.
    /// </summary>
    private int step02Num;
    private int per;
    private int eventStep02;
    private int eventStep08;

    void Awake()
    {

    }
    public void Init(CarView v)
    {
        carView = v;
        // Keeps the skip button with SkipTwo as its handler and tags skips with the name "car".
        InheritComponent(GetComponent<AbstractGuide>(), new UIEventListener.VoidDelegate(SkipTwo), StepEnum.car.ToString());
        #region Flow
        // List index 0 holds Step01Entry, so step runs one behind the numbers in the method names,
        // and index 8 holds the last step.
        step = 0;
        list = new BetterList<Constant.VoidVoidDelegate>();
        list.Add(new Constant.VoidVoidDelegate(Step01Entry));//1 零件选择
        list.Add(new Constant.VoidVoidDelegate(Step02Entry));//2 选择零件详情，隐藏TAB
        list.Add(new Constant.VoidVoidDelegate(Step03Entry));//3 底部提示
        list.Add(new Constant.VoidVoidDelegate(Step04Entry));//4 零件升级 TAB
        list.Add(new Constant.VoidVoidDelegate(Step05Entry));//5 零件升级 升级按钮
        list.Add(new Constant.VoidVoidDelegate(Step06Entry));//6 零件升级 返回按钮
        list.Add(new Constant.VoidVoidDelegate(Step07Entry));//7 零件配装 TAB
        list.Add(new Constant.VoidVoidDelegate(Step08Entry));//8 零件配装 穿戴按钮
        list.Add(new Constant.VoidVoidDelegate(Step09Entry));//9 底部提示
        // Starts step one immediately. Later steps run only through NextStep.
        list[step].Invoke();
        #endregion
    }
    public static void Create(GameObject parent, int d, CarView v)
    {
        // Init must follow AddComponent, since it copies references from the AbstractGuide that
        // CreateGuide has already initialised.
        GameObject guide = CreateGuide(parent, d);
        guide.AddComponent<CarGuide>();
        guide.GetComponent<CarGuide>().Init(v);
    }

    private void Step01Entry()
    {
        if (null == assistant)
        {
            // Created once at the mask's depth and shared by later steps, which create it only if
            // it is still null.
            assistant = ItemAssistantWidget.Create(gameObject, mask.depth, string.Empty, true, null);
        }
        // The method is looked up by this string, so renaming Step01Invoke without changing the
        // string breaks the speed-up.
        SpeedUpChatMsg("Step01Invoke");
    }
    protected void Step01Invoke()
    {
        SetMaskDelegate(new UIEventListener.VoidDelegate(Step01Event));
    }
    private void Step01Event(GameObject obj)
    {
        eventStep01++;
        // Clearing the handler before NextStep keeps a second tap from advancing twice.
        SetMaskDelegate(null);
        SetLabelTip(null);

        NextStep();
    }
    private void Step02Entry()
    {
        if (null == assistant)
        {
            assistant = ItemAssistantWidget.Create(gameObject, mask.depth, string.Empty, true, null);
        }
        SpeedUpChatMsg("Step02Invoke");
    }
    protected void Step02Invoke()
    {
    }
    private void Step02Event(GameObject obj)
    {
        // Re-enables the view before the tap is forwarded to its upgrade button.
        carView.EnableView();
        carView.m_pUpgradeBtn.HideGuide(null, mask.depth);
        carView.m_pUpgradeBtn.eventDelegate.Invoke(obj);
        NextStep();
    }
    private void Step03Entry()
    {
        if (null == assistant)
        {
            assistant = ItemAssistantWidget.Create(gameObject, mask.depth, string.Empty, true, null);
        }
        SpeedUpChatMsg("Step03Invoke");
    }
    protected void Step03Invoke()
    {
        SetMaskDelegate(new UIEventListener.VoidDelegate(Step03Event));
    }
    private void Step03Event(GameObject obj)
    {
        SetMaskDelegate(null);
        SetLabelTip(null);
        NextStep();
    }
    private void Step04Entry()
    {
        // Looked up here because Step04Event and Step05Event use upgradeView.
        upgradeView = carView.ࡍ.GetComponent<CarUpgradeView>();
        if (null == assistant)
        {
            assistant = ItemAssistantWidget.Create(gameObject, mask.depth, string.Empty, true, null);
        }
        assistant.HideChat();
        // Both counters restart at 0, so IsFourEvent waits for two fresh taps on each button.
        step02Num = 0;
        per = 0;
    }
    private void Step04Event(GameObject obj)
    {
        // Every tap is passed on to the button, including those after the second.
        upgradeView.mu.dgg.eventDelegate.Invoke(obj);
        step02Num++;
        // Only the second tap hides the highlight and checks the other counter.
        if (step02Num == 2)
        {
            upgradeView.mu.dgg.HideGuide(null, mask.depth);
            IsFourEvent();
        }
    }
    private void Step05Event(GameObject obj)
    {
        upgradeView.ࣈ.dgg.eventDelegate.Invoke(obj);
        per++;
        if (per == 2)
        {
            upgradeView.ࣈ.dgg.HideGuide(null, mask.depth);
            IsFourEvent();
        }
    }
    private void IsFourEvent()
    {
        // Example: two taps on the first button make step02Num 2 while per is 0, so nothing
        // happens. The second tap on the other button makes per 2 and advances. Each counter hits
        // exactly 2 once, so only the later one calls NextStep.
        if (step02Num >= 2 && per >= 2)
        {
            NextStep();
        }
    }
    private void Step05Entry()
    {
        if (null == assistant)
        {
            assistant = ItemAssistantWidget.Create(gameObject, mask.depth, string.Empty, true, null);
        }
        SpeedUpChatMsg("Step05Invoke");
    }
    protected void Step05Invoke()
    {
    }
    private void Step06Event(GameObject obj)
    {
        // The highlight is hidden before the button's action runs.
        carView.ࡆ.dia.HideGuide(null, mask.depth);
        carView.ࡆ.dia.eventDelegate.Invoke(obj);
        NextStep();
    }
    private void Step06Entry()
    {
        if (null == assistant)
        {
            assistant = ItemAssistantWidget.Create(gameObject, mask.depth, string.Empty, true, null);
        }
        // carView is disabled one second into this step, apart from the chat speed-up.
        Invoke("Step06Invoke01", 1f);
        SpeedUpChatMsg("Step06Invoke");
    }
    protected void Step06Invoke()
    {
    }
    protected void Step06Invoke01()
    {
        carView.DisableView();
    }
    private void Step07TabEvent(GameObject obj)
    {
        carView.m_pEquipBtn.HideGuide(null, mask.depth);
        carView.m_pEquipBtn.eventDelegate.Invoke(obj);
        NextStep();
    }
    private void Step07Entry()
    {
        if (null == assistant)
        {
            assistant = ItemAssistantWidget.Create(gameObject, mask.depth, string.Empty, true, null);
        }
        SpeedUpChatMsg("Step07Invoke");
    }
    protected void Step07Invoke()
    {
        // Step07Event only advances; forwarding to the equip tab button happens in Step07TabEvent.
        SetMaskDelegate(new UIEventListener.VoidDelegate(Step07Event));
    }
    private void Step07Event(GameObject obj)
    {
        eventStep02++;
        SetMaskDelegate(null);
        SetLabelTip(null);
        NextStep();
    }
    private void Step08Entry()
    {
        // Looked up here for use by Step08Event and Step09Event.
        equipView = carView.edi.GetComponent<CarEquipView>();
        if (null == assistant)
        {
            assistant = ItemAssistantWidget.Create(gameObject, mask.depth, string.Empty, true, null);
        }
        // No chat speed-up is armed in this step; the chat is hidden instead.
        assistant.HideChat();
    }
    private void Step08Event(GameObject obj)
    {
        equipView.ecw[0].ddl.eventDelegate.Invoke(obj);
        eventStep08++;
        // Only the first tap schedules the next step.
        if (eventStep08 == 1)
        {
            equipView.ecw[0].ddl.HideGuide(null, mask.depth);
            // The step advances two seconds later. Further taps still reach the button but
            // schedule nothing.
            Invoke("Step08EventInvoke", 2f);
        }
    }
    protected void Step08EventInvoke()
    {
        NextStep();
    }
    private void Step09Entry()
    {
        if (null == assistant)
        {
            assistant = ItemAssistantWidget.Create(gameObject, mask.depth, string.Empty, true, null);
        }
        SpeedUpChatMsg("Step09Invoke");
    }
    protected void Step09Invoke()
    {
    }
    private void Step09Event(GameObject obj)
    {
        equipView.ln.HideGuide(null, mask.depth);
        equipView.ln.eventDelegate.Invoke(obj);
        // Marks guide two finished after forwarding the tap. No NextStep follows.
        GuideConstant.FinishGuideTwo();
    }
}
