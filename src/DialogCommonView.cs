using UnityEngine;

/// <summary>
/// 通用对话框: a title, a message, and two buttons (left cancel, right OK) that each call their own
/// delegate and then close the window.
/// </summary>
public class DialogCommonView : AbstractView
{
    public UILabel titleLabel;
    public UILabel messageLabel;
    public ImageButtonWidget btnLeft;
    public ImageButtonWidget btnRight;

    private UIEventListener.VoidDelegate leftDelegate;
    private UIEventListener.VoidDelegate rightDelegate;

    public void InitDialog(CommonController controller, string resname, UIEventListener.VoidDelegate leftClick, UIEventListener.VoidDelegate rightClick)
    {
        InitDialog(controller, string.Empty, resname, leftClick, rightClick);
    }

    public void InitDialog(CommonController controller, string title, string resname, UIEventListener.VoidDelegate leftClick, UIEventListener.VoidDelegate rightClick)
    {
        titleLabel.text = title;
        messageLabel.text = resname;
        leftDelegate = leftClick;
        rightDelegate = rightClick;
        btnLeft.SetDelegate(OnLeftClick);
        btnRight.SetDelegate(OnRightClick);
    }

    /// <summary>
    /// Nothing in the code sets an alert apart from an untitled dialog.
    /// </summary>
    public void InitAlert(CommonController controller, string resname, UIEventListener.VoidDelegate leftClick, UIEventListener.VoidDelegate rightClick)
    {
        InitDialog(controller, resname, leftClick, rightClick);
    }

    private void OnLeftClick(GameObject go)
    {
        CloseAfter(leftDelegate, go);
    }

    private void OnRightClick(GameObject go)
    {
        CloseAfter(rightDelegate, go);
    }

    private void CloseAfter(UIEventListener.VoidDelegate click, GameObject go)
    {
        if (null != click)
        {
            click(go);
        }
        GetComponent<DialogCommonController>().Back(go);
    }
}
