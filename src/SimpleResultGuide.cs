/*
 * Runs a tap-through tutorial on the result screen. Init stores the view, registers Step01_01Event
 * and Step04_01Event as the base class's step list, and starts the first one. Each chat step
 * prints assistant text, waits out the print time through a name-based Invoke, and then gives the
 * mask a tap handler that clears itself and calls the base class's NextStep. The closing step
 * hides the assistant, deactivates the mask and records the guide as finished.
 */
using UnityEngine;

public class SimpleResultGuide : AbstractGuide
{
    private NewResultView resultView;

    private int totalCount = 0;//总步骤数
    private int curStep = 0;//当前步骤

    private static readonly string[] AssistantSounds = new string[] { "Sounds/Guide/15", "Sounds/Guide/17" };

    void Awake()
    {
        UMengConstant.CheckFirstIntoCarGuide();
    }

    public void Init(NewResultView resultView)
    {
        this.resultView = resultView;

        /* 初始化继承自AbstractGuide的数据 */
        InheritComponent(GetComponent<AbstractGuide>(), SkipSimple, StepEnum.result.ToString());

        /* 初始化当前步骤数据 */
        this.step = 0;
        this.list = new BetterList<Constant.VoidVoidDelegate>();
        this.list.Add(Step01_01Event);
        this.list.Add(Step04_01Event);
        this.list[0]();
    }

    public static void Create(GameObject parent, int depth, NewResultView resultView)
    {
        // AddComponent runs Awake right away when the object is active, so Awake's first-entry
        // check happens before Init.
        GameObject guide = CreateGuide(parent, depth);
        guide.AddComponent<SimpleResultGuide>();
        guide.GetComponent<SimpleResultGuide>().Init(resultView);
    }

    void Step01_01Event()
    {
        if (null == assistant)
        {
            assistant = ItemAssistantWidget.Create(gameObject, mask.depth, string.Empty);
        }

        // PrintChat's return value is the delay in seconds before Step01Invoke arms the mask.
        // Invoke finds methods by their name string, so renaming Step01Invoke breaks this without
        // a compile error.
        Invoke("Step01Invoke", assistant.PrintChat(i18n.GetString(771), false));
        // SpeedUpChatMsg gets the same method name string, so it must be renamed along with
        // Step01Invoke.
        SpeedUpChatMsg("Step01Invoke");
    }

    protected void Step01Invoke()
    {
        SetMaskDelegate(Step01_01);
    }

    void Step01_01(GameObject go)
    {
        // Clearing the handler before NextStep stops later taps on the mask from entering this
        // step again.
        SetMaskDelegate(null);
        NextStep();
    }

    void Step01_02Event()
    {
        if (null == assistant)
        {
            assistant = ItemAssistantWidget.Create(gameObject, mask.depth, string.Empty);
        }

        Invoke("Step02Invoke", assistant.PrintChat(i18n.GetString(772), false));
        SpeedUpChatMsg("Step02Invoke");
    }

    protected void Step02Invoke()
    {
        SetMaskDelegate(Step02_01);
    }

    void Step02_01(GameObject go)
    {
        SetMaskDelegate(null);
        NextStep();
    }

    void Step03_01Event()
    {
        if (null == assistant)
        {
            assistant = ItemAssistantWidget.Create(gameObject, mask.depth, string.Empty);
        }

        // The three-second timer is started before the assistant is hidden. When it fires,
        // Step03_01 puts the mask back.
        Invoke("Step03Invoke", 3);

        assistant.HideChat();
        assistant.HideAssistant();
        SetMaskDelegate(null);

        // Alpha 0 hides the mask during the wait, and Step03_01 sets it back to 0.588.
        mask.alpha = 0f;
    }

    protected void Step03Invoke()
    {
        Step03_01(null);
    }

    void Step03_01(GameObject go)
    {
        mask.alpha = 0.588f;
        SetMaskDelegate(null);
        HideBorder();
        NextStep();
    }

    void Step04_01Event()
    {
        if (null == assistant)
        {
            assistant = ItemAssistantWidget.Create(gameObject, mask.depth, string.Empty);
        }

        assistant.HideChat();
        assistant.HideAssistant();

        // The guide is recorded as finished at once, before the one-second Step04Invoke runs.
        mask.gameObject.SetActive(false);
        Invoke("Step04Invoke", 1f);

        //到这里结束该教学
        GuideConstant.FinishGuideSimpleResult();
    }

    protected void Step04Invoke()
    {
        // Step04_01 does nothing, so from here on a tap on the mask has no effect.
        SetMaskDelegate(Step04_01);
    }

    void Step04_01(GameObject go)
    {
        return;
    }
}
