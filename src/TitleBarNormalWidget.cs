using UnityEngine;

/// <summary>
/// 普通标题栏: a screen's title bar with its back button.
/// </summary>
public class TitleBarNormalWidget : AbstractWidget
{
    public ImageButtonWidget btnBack;

    public void SetDelBack(UIEventListener.VoidDelegate del)
    {
        btnBack.SetDelegate(del);
    }
}
