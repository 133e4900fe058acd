/*
 * Base component for the tutorial overlays. It holds the mask, tip label, skip button and border,
 * and runs a guide as an ordered list of step delegates. A subclass is added to the object that
 * CreateGuide builds, copies the UI references with InheritComponent, fills list and step, and
 * invokes the first entry. NextStep then clears the ItemGuide-tagged objects and runs the next
 * delegate. Mask taps go to one handler at a time, set through SetMaskDelegate, and SpeedUpChatMsg
 * lets a tap hurry the assistant's chat before a step's named method runs.
 */
using UnityEngine;

public class AbstractGuide : MonoBehaviour
{
    /// <summary>
    /// Indentify the steps' flow.
    /// </summary>
    public enum StepEnum
    {
        /// <summary>
        /// Values are used through ToString(); CarGuide passes StepEnum.car.ToString() as the
        /// origin tag that SkipSimple reports.
        /// </summary>
        entry = 0,
        entry2,
        precious,
        preciousentry,
        soloentry,
        soloentry2,
        solo,
        solo2,
        race,
        main,
        level,
        level2,
        car,
        solocar,
        equip,
        lose,
        win,
        soloresult,
        result,
        soloresult2,
        result2,
        reward,
    }

    public UITexture mask;
    public UILabel labelTip;
    public LabelButtonWidget btnSkip;
    public UISprite border;
    /// <summary>
    /// Called by OnBtnSkipTouch and assigned in InheritComponent, which removes btnSkip instead
    /// when it is given no handler.
    /// </summary>
    public UIEventListener.VoidDelegate delConfirm;

    /// <summary>
    /// i18n id of the text beside the hint that a step lays over the button it points at.
    /// </summary>
    protected const int HINT_LABEL_ID = 600;

    /// <summary>
    /// Method name that a mask tap may hurry. SpeedUpChatMsg sets it and DelSpeedUpChatMsg reads
    /// it.
    /// </summary>
    private string pendingChatInvoke;
    private string fromWhere;
    /// <summary>
    /// Left null here; CarGuide creates it lazily in its step entries.
    /// </summary>
    protected ItemAssistantWidget assistant;
    /// <summary>
    /// Index into list of the running step. NextStep increments it before invoking.
    /// </summary>
    protected int step;
    /// <summary>
    /// Subclasses must fill this before NextStep is called.
    /// </summary>
    protected BetterList<Constant.VoidVoidDelegate> list;

    // Use this for initialization
    void Start()
    {
        // Skip taps always pass through OnBtnSkipTouch, so the action taken is whatever delConfirm
        // holds at tap time.
        btnSkip.SetDelegate(new UIEventListener.VoidDelegate(OnBtnSkipTouch));
    }
    private void OnBtnSkipTouch(GameObject obj)
    {
        delConfirm(obj);
    }
    /// <summary>
    /// SkipOne to SkipThree match UIEventListener.VoidDelegate, so they can serve as delConfirm;
    /// CarGuide passes SkipTwo.
    /// </summary>
    public void SkipOne(GameObject obj)
    {
        GuideConstant.FinishGuideOne();
        SceneConstant.ShowCommonScene(0);
    }
    public void SkipTwo(GameObject obj)
    {
        GuideConstant.FinishGuideTwo();
        // Skipping guide two also finishes guide three, and through GuideConstant that completes
        // the guide_base task.
        GuideConstant.FinishGuideThree();
        SceneConstant.ShowCommonScene(0);
    }
    public void SkipThree(GameObject obj)
    {
        GuideConstant.FinishGuideThree();
        SceneConstant.ShowCommonScene(0);
    }
    public void SkipSimple(GameObject obj)
    {
        UMengConstant.CheckFirstSkipGuide(fromWhere);
        GuideConstant.FinishGuideSimple();
        GameObject[] grids = GameObject.FindGameObjectsWithTag("ItemGuide");
        foreach(GameObject grid in grids)
        {
            // DestroyImmediate removes the hint objects at once rather than at frame end.
            DestroyImmediate(grid);
        }
        Remove();
    }
    public void Init(int depth)
    {
        // Depths are added each call. Example: with depth 10 the mask rises by 110 and the border
        // by 10.
        mask.depth += depth + 100;
        border.depth += depth;
    }
    public void ShowBorder(Vector3 pos, int width, int height)
    {
        border.transform.position = pos;
        // Pads by 20 on each axis, e.g. a 100 x 40 target gets a 120 x 60 border. pos is a world
        // position.
        border.width = width + 20;
        border.height = height + 20;
        border.gameObject.SetActive(true);
    }
    public void HideBorder()
    {
        border.gameObject.SetActive(false);
    }

    public static GameObject CreateGuide(GameObject parent, int depth)
    {
        GameObject guide = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewGuide"));
        // A null parent falls back to the object tagged PanelRoot.
        GameObject panel = (null != parent) ? parent : GameObject.FindGameObjectWithTag("PanelRoot");
        guide.transform.parent = panel.transform;
        // Copies the panel's own local transform values instead of resetting to identity.
        guide.transform.localPosition = panel.transform.localPosition;
        guide.transform.localScale = panel.transform.localScale;
        guide.transform.localEulerAngles = panel.transform.localEulerAngles;
        // The prefab must carry an AbstractGuide. Subclass components are added only afterwards,
        // by callers such as CarGuide.Create.
        guide.GetComponent<AbstractGuide>().Init(depth);
        return guide;
    }
    public void NextStep()
    {
        GameObject[] grids = GameObject.FindGameObjectsWithTag("ItemGuide");
        foreach(GameObject grid in grids)
        {
            DestroyImmediate(grid);
        }
        step++;
        // Past the last entry nothing runs, and the overlay stays until Remove.
        if (step < list.size)
        {
            list[step].Invoke();
        }
    }
    public void InheritComponent(AbstractGuide g, UIEventListener.VoidDelegate del, string from)
    {
        // The subclass component is added at runtime, so its UI references are copied from g.
        mask = g.mask;
        labelTip = g.labelTip;
        btnSkip = g.btnSkip;
        border = g.border;
        fromWhere = from;
        if (null != del)
        {
            delConfirm = del;
        }
        else
        {
            btnSkip.Remove();
        }
    }
    public void SetMaskDelegate(UIEventListener.VoidDelegate del)
    {
        // Replaces any earlier click handler; null leaves the mask with none.
        UIEventListener.Get(mask.gameObject).onClick = del;
    }
    public void SpeedUpChatMsg(string name)
    {
        // Example: with "Step01Invoke" pending via Invoke, a mask tap prints the chat at once and
        // runs that method 0.1 s later.
        pendingChatInvoke = name;
        SetMaskDelegate(new UIEventListener.VoidDelegate(DelSpeedUpChatMsg));
    }
    protected void DelSpeedUpChatMsg(GameObject obj)
    {
        // Cleared first so that only one tap is handled; the step's invoked method installs the
        // next handler.
        SetMaskDelegate(null);
        if (IsInvoking(pendingChatInvoke))
        {
            assistant.PrintChatImmediately();
            CancelInvoke(pendingChatInvoke);
            Invoke(pendingChatInvoke, 0.1f);
        }
    }
    public void SetLabelTip(string str)
    {
    }
    public void Remove()
    {
        // Destroy takes effect at the end of the frame.
        Destroy(gameObject);
    }
}
