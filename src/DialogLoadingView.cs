using UnityEngine;

/// <summary>
/// 加载框: the busy window's title.
/// </summary>
public class DialogLoadingView : AbstractView
{
    public UILabel titleLabel;

    public void Init(CommonController controller, string title)
    {
        titleLabel.text = title;
    }
}
