/*
 * Opens the options window beside the PanelRoot object, with its position, scale and rotation,
 * then selects the given tab and pushes it on the parent controller. The container's view stays
 * disabled while the window is open, and Back enables it again before removing this controller.
 */
using UnityEngine;

/// <summary>
/// 选项界面控制器: opens the options on a tab; the container's buttons wait until it closes.
/// </summary>
public class OptionController : AbstractController
{
    private OptionView optionView;
    private CommonController commonController;

    void Awake()
    {
        optionView = GetComponent<OptionView>();
        // OptionView passes onBack to its back button in Start, so it must be set here in Awake,
        // which runs first.
        optionView.onBack = Back;
    }

    public override void Back(GameObject go)
    {
        // With no container, Create disabled nothing, so there is nothing to enable.
        if (null != commonController)
        {
            commonController.EnableView();
        }
        Remove();
    }

    public static AbstractController Create(AbstractController parent, int tab, CommonController container)
    {
        GameObject obj = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/View/ViewOption"));
        GameObject panelRoot = GameObject.FindGameObjectWithTag("PanelRoot");
        obj.transform.parent = panelRoot.transform.parent;
        obj.transform.localPosition = panelRoot.transform.localPosition;
        obj.transform.localScale = panelRoot.transform.localScale;
        obj.transform.localEulerAngles = panelRoot.transform.localEulerAngles;

        OptionController controller = obj.GetComponent<OptionController>();
        controller.commonController = container;
        if (null != container)
        {
            container.DisableView();
        }
        controller.optionView.SetSelected(tab);
        parent.PushView(controller);
        return controller;
    }
}
