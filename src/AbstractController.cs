using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 控制器基类: each controller keeps the stack of the views pushed on it. A controller that no
/// other holds is a root: its Update sends the phone's back key to the top view.
/// </summary>
public class AbstractController : MonoBehaviour
{
    private readonly List<AbstractController> views = new List<AbstractController>();
    private AbstractController holder;

    public virtual void Update()
    {
        if (holder == null && Input.GetKeyDown(KeyCode.Escape) && views.Count > 0)
        {
            AbstractController top = this;
            while (top.views.Count > 0 && top.views[top.views.Count - 1] != top)
            {
                top = top.views[top.views.Count - 1];
            }
            top.Back(null);
        }
    }

    public virtual void Back(GameObject gameObject)
    {
    }

    public void PushView(AbstractController view)
    {
        views.Add(view);
        if (view != this)
        {
            view.holder = this;
        }
    }

    /// <summary>
    /// Takes the top view off the stack and lets it go back.
    /// </summary>
    public void PopView()
    {
        if (views.Count > 0)
        {
            AbstractController top = views[views.Count - 1];
            views.RemoveAt(views.Count - 1);
            top.Back(null);
        }
    }

    /// <summary>
    /// Closes this view's window and takes it off the stack that holds it.
    /// </summary>
    public void Remove()
    {
        if (holder != null)
        {
            holder.views.Remove(this);
        }
        Destroy(gameObject);
    }

    /// <summary>
    /// The view holds itself, as a root does: with no parent to push it, it takes the back key.
    /// </summary>
    public void Retain()
    {
        PushView(this);
    }

    /// <summary>
    /// The open store's taps (the object tagged ViewStore) do nothing until EnableStoreView; with no
    /// store open there is nothing to do.
    /// </summary>
    public void DisableStoreView()
    {
        GameObject store = GameObject.FindGameObjectWithTag("ViewStore");
        if (null != store)
        {
            AbstractWidget.DisableAll(store);
        }
    }

    public void EnableStoreView()
    {
        GameObject store = GameObject.FindGameObjectWithTag("ViewStore");
        if (null != store)
        {
            AbstractWidget.EnableAll(store);
        }
    }

    public void DisableLevelView()
    {
        LevelView view = FindView<LevelView>();
        if (null != view)
        {
            view.DisableView();
        }
    }

    public void EnableLevelView()
    {
        LevelView view = FindView<LevelView>();
        if (null != view)
        {
            view.EnableView();
        }
    }

    /// <summary>
    /// Only an open garage (a CarView below the UIRoot) takes part; with none there is nothing to do.
    /// </summary>
    public void DisableCarView()
    {
        CarView view = FindView<CarView>();
        if (null != view)
        {
            view.DisableView();
        }
    }

    public void EnableCarView()
    {
        CarView view = FindView<CarView>();
        if (null != view)
        {
            view.EnableView();
        }
    }

    /// <summary>
    /// The level screen sits on the object tagged UIRoot and an open garage below it; other scenes'
    /// roots hold neither.
    /// </summary>
    private static T FindView<T>() where T : class
    {
        GameObject root = GameObject.FindGameObjectWithTag("UIRoot");
        return null == root ? null : root.GetComponentInChildren<T>();
    }

    /// <summary>
    /// A store switches the car view off while it is open; going back it switches it on again,
    /// unless another store (tagged ViewStore) is still open over it.
    /// </summary>
    public bool IsNeedSwitchCarView()
    {
        foreach (GameObject store in GameObject.FindGameObjectsWithTag("ViewStore"))
        {
            if (store != gameObject)
            {
                return false;
            }
        }
        return true;
    }

    private bool levelViewHidden;

    /// <summary>
    /// A window that opens over the level screen hides it (in its Init) and shows it again when it
    /// goes back; a level screen that was not open stays closed.
    /// </summary>
    public void HideLevelView()
    {
        LevelView view = FindView<LevelView>();
        levelViewHidden = null != view && view.viewLevel.activeSelf;
        if (levelViewHidden)
        {
            view.viewLevel.SetActive(false);
        }
    }

    public void ShowLevelView()
    {
        if (levelViewHidden)
        {
            FindView<LevelView>().viewLevel.SetActive(true);
            levelViewHidden = false;
        }
    }
}
