/*
 * Controls the customer-service panel: it wires the view's callbacks, copies the group and contact
 * codes to the clipboard, and opens the option screen on the help or about tab. Create
 * instantiates the prefab under the PanelRoot-tagged object, disables the container view and
 * pushes itself onto the parent's view stack. Back re-enables the container, fades the view out,
 * and removes the panel after 0.2 s.
 */
using UnityEngine;

public class ServiceController : AbstractController
{
    private ServiceView serviceView;
    private CommonController commonController;
    private AbstractController parentController;
    void Awake()
    {
        serviceView = GetComponent<ServiceView>();
        // Set in Awake because ServiceView.Start copies these delegates into its buttons, and
        // Awake on this object runs before that Start.
        serviceView.onClose = Back;
        serviceView.onBack = OnBackClick;
        serviceView.onCopyQQ = OnCopyQQClick;
        serviceView.onSuggestion = OnSuggestionClick;
        serviceView.onProblem = OnProblemClick;
        serviceView.onCopyQQGroup = OnCopyQQGroupClick;
    }

    void Start()
    {

    }

    private void OnBackClick(GameObject net)
    {
        Back(net);
    }

    private void OnCopyQQClick(GameObject net)
    {
        PlatformUtil.CopyText(serviceView.qqCodeLabel.text);
        serviceView.QQCopyed();
    }

    private void OnSuggestionClick(GameObject go)
    {
        Back(go);
        // Back only starts the 0.2 s fade, so the option screen is created while this panel is
        // still fading out.
        OptionController.Create(parentController, OptionView.TAB_HELP, commonController);
    }

    private void OnProblemClick(GameObject go)
    {
        Back(go);
        OptionController.Create(parentController, OptionView.TAB_ABOUT, commonController);
    }

    private void OnCopyQQGroupClick(GameObject go)
    {
        PlatformUtil.CopyText(serviceView.qqGroupCodeLabel.text);
        serviceView.QQGroupCopyed();
    }

	/// <summary>
	/// 设置controller
	/// </summary>
	/// <param name="a">容器View</param>
	/// <param name="t">this指针，用于再实例化view</param>
    private void SetController(CommonController a, AbstractController t)
    {
        commonController = a;
        parentController = t;
        if (null != a)
        {
            a.DisableView();
        }
    }

    /// <summary>
    /// Back runs once; a further call while the panel fades out does nothing.
    /// </summary>
    public override void Back(GameObject net)
    {
        // While a removal is still scheduled, repeated taps, such as on the mask and the close
        // button, are ignored.
        if (IsInvoking("BackInvoke"))
        {
            return;
        }
        if (null != commonController)
        {
            commonController.EnableView();
        }

        serviceView.MoveOut();
        // The 0.2 s delay matches the fade duration that ServiceView.MoveOut sets.
        Invoke("BackInvoke", 0.2f);
    }

    protected void BackInvoke()
    {
        Remove();
    }

    public static AbstractController Create(CommonController a, AbstractController t)
    {
        GameObject net = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/View/ViewService"));
        // 坐标
        GameObject panelRoot = GameObject.FindGameObjectWithTag("PanelRoot");
        net.transform.parent = panelRoot.transform;
        // Copies the panel root's own local transform values onto its new child.
        net.transform.localPosition = panelRoot.transform.localPosition;
        net.transform.localScale = panelRoot.transform.localScale;
        net.transform.localEulerAngles = panelRoot.transform.localEulerAngles;
        
        net.GetComponent<ServiceController>().SetController(a, t);

        AbstractController controller = net.GetComponent<ServiceController>();
        // The parent controller is dereferenced here, so it must not be null, while the container
        // may be null because SetController checks it.
        t.PushView(controller);               // 设置返回上一个view
        return controller;
    }
}
