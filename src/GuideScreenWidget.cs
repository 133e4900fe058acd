using UnityEngine;

/// <summary>
/// 引导说明页: holds the close button that the assistant's main guide points at.
/// </summary>
public class GuideScreenWidget : MonoBehaviour
{
    public AbstractWidget btnCloseView;
}
