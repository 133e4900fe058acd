using UnityEngine;

/// <summary>
/// 文字按钮: a button with a label (ࡻ) and a foreground image (dai) beside it.
/// </summary>
public class LabelButtonWidget : AbstractWidget
{
    public UILabel ࡻ;
    public UISprite dai;

    public void SetLabel(int id)
    {
        SetLabel(i18n.GetString(id));
    }

    public void SetLabel(string text)
    {
        ࡻ.text = text;
    }

    public void SetFGImg(string spriteName)
    {
        dai.spriteName = spriteName;
    }

    public void SetPos(Vector3 position)
    {
        transform.localPosition = position;
    }
}
