using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 控件基类: SetDelegate keeps the click handler in eventDelegate and gives it to the tap
/// listener; a guide that covers the widget passes a tap on through eventDelegate.
/// </summary>
public class AbstractWidget : MonoBehaviour
{
    public UIEventListener.VoidDelegate eventDelegate;

    /// <summary>
    /// The parts' own depths, taken the first time a guide moves them.
    /// </summary>
    private Dictionary<UIWidget, int> ownDepths;

    /// <summary>
    /// Start fits the widget to the screen; a widget under a parent that is fitted already clears it.
    /// </summary>
    public bool needScale;

    public virtual void Start()
    {
        if (needScale)
        {
            AdaptView();
        }
    }

    /// <summary>
    /// Fits the widget to the screen the way Welcome fits the view to 1920 x 1080.
    /// </summary>
    public void AdaptView()
    {
        transform.localScale = Vector3.Scale(transform.localScale, new Vector3(Constant.widthRatio, Constant.heightRatio, 1f));
    }

    /// <summary>
    /// The tap handler that Disabled took, for Enabled to give back.
    /// </summary>
    private UIEventListener.VoidDelegate takenDelegate;

    public void SetDelegate(UIEventListener.VoidDelegate del)
    {
        eventDelegate = del;
        takenDelegate = null;
        UIEventListener.Get(gameObject).onClick = del;
    }

    /// <summary>
    /// Taps do nothing until Enabled, which gives back the handler taken here.
    /// </summary>
    public void Disabled()
    {
        UIEventListener listener = UIEventListener.Get(gameObject);
        if (null != listener.onClick)
        {
            takenDelegate = listener.onClick;
        }
        listener.onClick = null;
    }

    /// <summary>
    /// Taps on every widget under root do nothing until EnableAll.
    /// </summary>
    public static void DisableAll(GameObject root)
    {
        foreach (AbstractWidget widget in root.GetComponentsInChildren<AbstractWidget>())
        {
            widget.Disabled();
        }
    }

    public static void EnableAll(GameObject root)
    {
        foreach (AbstractWidget widget in root.GetComponentsInChildren<AbstractWidget>())
        {
            widget.Enabled();
        }
    }

    public void Enabled()
    {
        UIEventListener.Get(gameObject).onClick = null != takenDelegate ? takenDelegate : eventDelegate;
    }

    // The result screens pass false; what true would change is not shown.
    public void Disabled(bool flag)
    {
        Disabled();
    }

    public void Enabled(bool flag)
    {
        Enabled();
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    public void Remove()
    {
        Destroy(gameObject);
    }

    /// <summary>
    /// Raises the named parts (all parts when names is null) by depth, above a guide mask at that
    /// depth.
    /// </summary>
    public void ShowGuide(List<string> names, int depth)
    {
        SetGuideDepth(names, depth);
    }

    /// <summary>
    /// Raises the parts as above and lays the guide's hint over the widget: a tap on the hint goes
    /// to del, which passes it on to the widget. decorate places the hint's bubble (DecorateEnum),
    /// labelID is its text.
    /// </summary>
    public void ShowGuide(List<string> names, int depth, int decorate, int? labelID, UIEventListener.VoidDelegate del)
    {
        SetGuideDepth(names, depth);
        BoxCollider box = GetComponent<BoxCollider>();
        ItemGuideWidget.Create(gameObject, transform.localPosition, depth, null == box ? Vector3.zero : box.size, GetComponent<UIWidget>(), decorate, labelID, del);
    }

    /// <summary>
    /// Takes away the guide's hint laid over this widget.
    /// </summary>
    public void HideGuideHint()
    {
        foreach (ItemGuideWidget hint in transform.parent.GetComponentsInChildren<ItemGuideWidget>())
        {
            if (hint.ParentObject == gameObject)
            {
                Destroy(hint.gameObject);
            }
        }
    }

    /// <summary>
    /// Takes the hint away. With the mask's depth the parts stay above the mask; with 0 they return
    /// to their own depth.
    /// </summary>
    public void HideGuide(List<string> names, int depth)
    {
        HideGuideHint();
        SetGuideDepth(names, depth);
    }

    private void SetGuideDepth(List<string> names, int depth)
    {
        if (null == ownDepths)
        {
            ownDepths = new Dictionary<UIWidget, int>();
            foreach (UIWidget widget in GetComponentsInChildren<UIWidget>(true))
            {
                ownDepths[widget] = widget.depth;
            }
        }
        foreach (KeyValuePair<UIWidget, int> part in ownDepths)
        {
            if (null == names || names.Contains(part.Key.name))
            {
                part.Key.depth = part.Value + depth;
            }
        }
    }
}
