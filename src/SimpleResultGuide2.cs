/*
 * Runs the second result-screen tutorial, keyed by StepEnum.result2. Init lists Step01_01Event and
 * Step04_01Event and starts the first. That step prints chat text 781, and once the print delay
 * has passed, a tap on the mask calls the base class's NextStep. The final step hides the
 * assistant, records the guide as finished and destroys the object tagged ViewGuide if one exists.
 */
using UnityEngine;

public class SimpleResultGuide2 : AbstractGuide
{
    private NewResultView resultView;

    private int totalCount = 0;
    private int curStep = 0;


    void Awake()
    {
        UMengConstant.CheckFirstIntoCarGuide();
    }

    public void Init(NewResultView resultView)
    {
        this.resultView = resultView;

        /* 初始化继承自AbstractGuide的数据 */
        InheritComponent(GetComponent<AbstractGuide>(), SkipSimple, StepEnum.result2.ToString());

        /* 初始化当前步骤数据 */
        this.step = 0;
        this.list = new BetterList<Constant.VoidVoidDelegate>();
        this.list.Add(Step01_01Event);
        this.list.Add(Step04_01Event);
        // step is set to 0 just above, so list[0] starts the guide at once, inside Init.
        this.list[0]();
    }

    public static void Create(GameObject parent, int depth, NewResultView resultView)
    {
        GameObject guide = CreateGuide(parent, depth);
        guide.AddComponent<SimpleResultGuide2>();
        guide.GetComponent<SimpleResultGuide2>().Init(resultView);
    }

    void Step01_01Event()
    {
        if (null == assistant)
        {
            assistant = ItemAssistantWidget.Create(gameObject, mask.depth, string.Empty);
        }

        // The chat's print time is used as the Invoke delay. SpeedUpChatMsg receives the same
        // method name, so both strings must change if Step01Invoke is renamed.
        Invoke("Step01Invoke", assistant.PrintChat(i18n.GetString(781), false));
        SpeedUpChatMsg("Step01Invoke");
    }

    protected void Step01Invoke()
    {
        SetMaskDelegate(Step01_01);
    }

    void Step01_01(GameObject go)
    {
        // The handler is removed before advancing, so later mask taps do not call NextStep again.
        SetMaskDelegate(null);
        NextStep();
    }

    void Step01_02Event()
    {
        if (null == assistant)
        {
            assistant = ItemAssistantWidget.Create(gameObject, mask.depth, string.Empty);
        }

        Invoke("Step02Invoke", assistant.PrintChat(i18n.GetString(782), false));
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

        // Step03_01 runs straight away, with no delay and no change to the mask, so this step
        // moves on as soon as it starts.
        Step03_01(null);
    }

    protected void Step03Invoke()
    {
        return;
    }

    void Step03_01(GameObject go)
    {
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

        // The guide is recorded as finished before the ViewGuide object is looked up.
        GuideConstant.FinishGuideSimpleResult2();

        // FindGameObjectWithTag returns null when no active object carries the tag, and the check
        // below handles that case. It throws if the tag is not defined in the project.
        GameObject obj = GameObject.FindGameObjectWithTag("ViewGuide");
        if (null != obj)
        {
            Destroy(obj);
        }
    }

    void Step04_01(GameObject go)
    {
        return;
    }

}
