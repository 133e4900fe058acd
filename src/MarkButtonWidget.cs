using UnityEngine;

/// <summary>
/// 角标按钮: an icon button with a count mark in its corner.
/// </summary>
public class MarkButtonWidget : AbstractWidget
{
    public UISprite icon;
    public GameObject mark;
    public UILabel labelMark;

    /// <summary>
    /// A count of 0 or less hides the mark.
    /// </summary>
    public void SetMarkValue(int count)
    {
        labelMark.text = count.ToString();
        mark.SetActive(count > 0);
    }

    public void SetIcon(string spriteName)
    {
        icon.spriteName = spriteName;
    }
}
