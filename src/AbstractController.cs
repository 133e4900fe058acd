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
}
