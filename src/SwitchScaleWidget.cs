using UnityEngine;

/// <summary>
/// Shrinks the object away when its window closes.
/// </summary>
public class SwitchScaleWidget : MonoBehaviour
{
    /// <summary>
    /// Where the window shrinks to, e.g. the button that opened it; null shrinks it in place.
    /// </summary>
    public Vector3? position;

    public void Out()
    {
        transform.localScale = Vector3.zero;
        if (position.HasValue)
        {
            transform.localPosition = position.Value;
        }
    }
}
