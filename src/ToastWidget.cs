using UnityEngine;

/// <summary>
/// 提示条: a short text shown over the main panel for a while, then removed.
/// </summary>
public class ToastWidget : MonoBehaviour
{
    private const float SHOW_TIME = 2f;

    /// <summary>
    /// Returns how long the text stays, so a caller can wait for it.
    /// </summary>
    public static float Toast(string text)
    {
        return Toast(GameObject.FindGameObjectWithTag("PanelRoot"), text);
    }

    /// <summary>
    /// The same over the given window.
    /// </summary>
    public static float Toast(GameObject parent, string text)
    {
        GameObject go = new GameObject("Toast");
        go.transform.parent = parent.transform;
        go.AddComponent<UILabel>().text = text;
        go.AddComponent<ToastWidget>().Invoke("Remove", SHOW_TIME);
        return SHOW_TIME;
    }

    protected void Remove()
    {
        Destroy(gameObject);
    }
}
