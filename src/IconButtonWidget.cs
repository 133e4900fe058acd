using UnityEngine;

/// <summary>
/// 图标按钮: a button on a coloured background with a count mark in its corner.
/// </summary>
public class IconButtonWidget : AbstractWidget
{
    public UISprite background;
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

    public void RemoveMark()
    {
        mark.SetActive(false);
    }

    public void SetBGColor(Color color)
    {
        background.color = color;
    }
}
