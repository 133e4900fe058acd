/*
 * Builds the game's popup dialogs from prefabs under Resources/Prefab/Component, and destroys them
 * again by tag. Each factory instantiates a prefab and places it as a sibling of a reference
 * panel, which is the panel passed in or else the object tagged PanelRoot, with the same local
 * position, scale and rotation. It then hands the text and callbacks to the prefab's view
 * component and, when a parent controller is given, pushes the prefab's controller onto that
 * parent. The returned controller is the same component that was pushed. Removal does not use that
 * returned reference: it finds the live dialog by its tag.
 */
using UnityEngine;

public class ComponentConstant : MonoBehaviour
{
    public ComponentConstant()
    {
    }

    /******************************************** DialogCommon begin ******************************************/
    /** 创建弹出框 **/
    public static DialogCommonController CreateDialog(CommonController controller, AbstractController parent, string resname, UIEventListener.VoidDelegate leftClick, UIEventListener.VoidDelegate rightClick)
    {
        // Takes no panel argument: it looks up PanelRoot here and passes it on, so placement
        // matches the null-panel case of the overload below.
        return CreateDialog(controller, GameObject.FindGameObjectWithTag("PanelRoot"), parent, resname, leftClick, rightClick);
    }
    /** 创建弹出框 **/
    public static DialogCommonController CreateDialog(CommonController controller, GameObject pn, AbstractController parent, string resname, UIEventListener.VoidDelegate leftClick, UIEventListener.VoidDelegate rightClick)
    {
        GameObject t = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/DialogCommon"));
        // A null panel falls back to the object tagged PanelRoot, so an active object with that
        // tag must exist whenever pn is null.
        if (null == pn)
        {
            pn = GameObject.FindGameObjectWithTag("PanelRoot");
        }
        // Assigning parent alone keeps the world position Instantiate gave the object, so the
        // three local assignments that follow are what make the dialog sit exactly where pn sits
        // under the same parent.
        t.transform.parent = pn.transform.parent;
        t.transform.localPosition = pn.transform.localPosition;
        t.transform.localScale = pn.transform.localScale;
        t.transform.localEulerAngles = pn.transform.localEulerAngles;
        // The view is initialised before the controller is pushed, so the dialog already holds its
        // resource name and both click callbacks when the parent receives it.
        t.GetComponent<DialogCommonView>().InitDialog(controller, resname, leftClick, rightClick);
        // Parent is optional here; with null the push is skipped and the caller gets the
        // controller only through the return value.
        if (null != parent) {
            parent.PushView(t.GetComponent<DialogCommonController>());
        }
        return t.GetComponent<DialogCommonController>();
    }
    /** 创建弹出框(左边:取消，右边:确定) **/
    public static DialogCommonController CreateDialog(CommonController controller, AbstractController parent, string title, string resname, UIEventListener.VoidDelegate leftClick, UIEventListener.VoidDelegate rightClick)
    {
        // Carries a title; it follows the same placement rules as the overloads above and differs
        // only in what reaches InitDialog.
        return CreateDialog(controller, GameObject.FindGameObjectWithTag("PanelRoot"), parent, title, resname, leftClick, rightClick);
    }
    /** 创建弹出框(左边:取消，右边:确定) **/
    public static DialogCommonController CreateDialog(CommonController controller, GameObject pn, AbstractController parent, string title, string resname, UIEventListener.VoidDelegate leftClick, UIEventListener.VoidDelegate rightClick)
    {
        GameObject t = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/DialogCommon"));
        if (null == pn)
        {
            pn = GameObject.FindGameObjectWithTag("PanelRoot");
        }
        t.transform.parent = pn.transform.parent;
        t.transform.localPosition = pn.transform.localPosition;
        t.transform.localScale = pn.transform.localScale;
        t.transform.localEulerAngles = pn.transform.localEulerAngles;
        // The five-argument InitDialog passes the title to the view along with resname and the two
        // callbacks.
        t.GetComponent<DialogCommonView>().InitDialog(controller, title, resname, leftClick, rightClick);
        if (null != parent) {
            parent.PushView(t.GetComponent<DialogCommonController>());
        }
        return t.GetComponent<DialogCommonController>();
    }
    /// <summary>
    /// Builds the same DialogCommon prefab but initialises it through InitAlert; it takes no panel
    /// argument and always anchors to PanelRoot.
    /// </summary>
    public static AbstractController CreateAlert(CommonController controller, AbstractController parent, string resname, UIEventListener.VoidDelegate leftClick, UIEventListener.VoidDelegate rightClick)
    {
        GameObject t = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/DialogCommon"));
        GameObject pn = GameObject.FindGameObjectWithTag("PanelRoot");
        t.transform.parent = pn.transform.parent;
        t.transform.localPosition = pn.transform.localPosition;
        t.transform.localScale = pn.transform.localScale;
        t.transform.localEulerAngles = pn.transform.localEulerAngles;
        t.GetComponent<DialogCommonView>().InitAlert(controller, resname, leftClick, rightClick);
        // Unlike the CreateDialog overloads, parent is used here without a null check, so callers
        // must pass a non-null parent.
        parent.PushView(t.GetComponent<DialogCommonController>());
        return t.GetComponent<DialogCommonController>();
    }
    /******************************************** DialogCommon end ******************************************/

    /******************************************** DialogLoading begin ******************************************/
    /** 创建进加载框 **/
    public static DialogLoadingController CreateDialogLoading(CommonController controller, GameObject pn, AbstractController parent, string title)
    {
        // Same placement steps as CreateDialog, using the DialogLoading prefab and a view that
        // receives only the controller and the title.
        GameObject t = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/DialogLoading"));
        if (null == pn)
        {
            pn = GameObject.FindGameObjectWithTag("PanelRoot");
        }
        t.transform.parent = pn.transform.parent;
        t.transform.localPosition = pn.transform.localPosition;
        t.transform.localScale = pn.transform.localScale;
        t.transform.localEulerAngles = pn.transform.localEulerAngles;
        t.GetComponent<DialogLoadingView>().Init(controller, title);
        // Retain is called before the push and runs even when parent is null.
        t.GetComponent<DialogLoadingController>().Retain();
        if (null != parent) {
            parent.PushView(t.GetComponent<DialogLoadingController>());
        }
        return t.GetComponent<DialogLoadingController>();
    }
    /******************************************** DialogLoading end ******************************************/

    /******************************************** DialogAd begin ******************************************/
    public static AdDialogController CreateAdDialog(GameObject pn, AbstractController parent, ShopInfo shopInfo, UIEventListener.VoidDelegate adListener, Constant.VoidStringDelegate uploadListener)
    {
        // Takes no CommonController: the shop info and both listeners go straight to
        // AdDialogView.InitDialog, and uploadListener is a Constant.VoidStringDelegate rather than
        // a UI click delegate.
        GameObject t = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/DialogAd"));
        if (null == pn)
        {
            pn = GameObject.FindGameObjectWithTag("PanelRoot");
        }
        t.transform.parent = pn.transform.parent;
        t.transform.localPosition = pn.transform.localPosition;
        t.transform.localScale = pn.transform.localScale;
        t.transform.localEulerAngles = pn.transform.localEulerAngles;
        t.GetComponent<AdDialogView>().InitDialog(adListener, uploadListener, shopInfo);
        if (null != parent) {
            parent.PushView(t.GetComponent<AdDialogController>());
        }
        return t.GetComponent<AdDialogController>();
    }
    /******************************************** DialogAd end ******************************************/

    /******************************************** DialogArchivement begin ******************************************/
    public static ArchiveDialogController CreateArchiveDialog(GameObject pn, AbstractController parent, UIEventListener.VoidDelegate enterStore)
    {
        // Its view receives only the enterStore callback.
        GameObject t = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/DialogArchivement"));
        if (null == pn)
        {
            pn = GameObject.FindGameObjectWithTag("PanelRoot");
        }
        t.transform.parent = pn.transform.parent;
        t.transform.localPosition = pn.transform.localPosition;
        t.transform.localScale = pn.transform.localScale;
        t.transform.localEulerAngles = pn.transform.localEulerAngles;
        t.GetComponent<ArchiveDialogView>().InitDialog(enterStore);
        if (null != parent)
        {
            parent.PushView(t.GetComponent<ArchiveDialogController>());
        }
        return t.GetComponent<ArchiveDialogController>();
    }
    /******************************************** DialogArchivement end ******************************************/
    /******************************************** 移除begin ******************************************/
    public static bool RemoveDialog()
    {
        // Finds one active object tagged DialogCommon and destroys it, returning false when none
        // is active. Destroy takes effect at the end of the current frame, and if several such
        // objects are active, only one goes per call.
        GameObject t = GameObject.FindGameObjectWithTag("DialogCommon");
        if (null != t)
        {
            GameObject.Destroy(t);
            return true;
        }
        return false;
    }

    public static bool RemoveDialogLoading()
    {
        // Same lookup-and-destroy for the DialogLoading tag, returning whether an object was
        // found.
        GameObject t = GameObject.FindGameObjectWithTag("DialogLoading");
        if (null != t)
        {
            GameObject.Destroy(t);
            return true;
        }
        return false;
    }

    public static bool RemoveDialogAd()
    {
        // Same pattern for the DialogAd tag.
        GameObject t = GameObject.FindGameObjectWithTag("DialogAd");
        if (null != t)
        {
            GameObject.Destroy(t);
            return true;
        }
        return false;
    }

    public static bool RemoveDialogArchive()
    {
        // Same pattern; the tag here is DialogArchive, not the DialogArchivement name used for the
        // prefab path above.
        GameObject t = GameObject.FindGameObjectWithTag("DialogArchive");
        if (null != t)
        {
            GameObject.Destroy(t);
            return true;
        }
        return false;
    }

    /******************************************** 移除end ******************************************/
}
