using UnityEngine;

/// <summary>
/// Shrinks the object away when its window closes.
/// </summary>
public class SwitchScaleWidget : MonoBehaviour
{
    public void Out()
    {
        transform.localScale = Vector3.zero;
    }
}
