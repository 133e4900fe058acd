using UnityEngine;

/// <summary>
/// 图片按钮: a button drawn by its background sprite.
/// </summary>
public class ImageButtonWidget : AbstractWidget
{
    public UISprite bgSprite;
}
