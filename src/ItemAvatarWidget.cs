using UnityEngine;

/// <summary>
/// 头像格子: one of the avatars in the drawer; a tap makes it the hero's avatar.
/// </summary>
public class ItemAvatarWidget : AbstractWidget
{
    public UISprite spriteAvatar;
    private int index;
    private UIEventListener.VoidDelegate onPicked;

    private void OnItemClick(GameObject go)
    {
        GameSettings.avatarIndex = index;
        onPicked(go);
    }

    /// <summary>
    /// Items stand in rows of five, 120 apart; the object is named by its index so each one can be
    /// told apart.
    /// </summary>
    public static ItemAvatarWidget Create(GameObject parent, int index, UIEventListener.VoidDelegate del)
    {
        GameObject go = (GameObject)Object.Instantiate(Resources.Load("Prefab/Component/ItemAvatar"));
        go.name = "ItemAvatar" + index;
        go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(-240f + 120f * (index % 5), -120f * (index / 5), 0f);
        go.transform.localScale = parent.transform.localScale;

        ItemAvatarWidget widget = go.GetComponent<ItemAvatarWidget>();
        widget.index = index;
        widget.onPicked = del;
        widget.spriteAvatar.spriteName = "Avatar_" + index;
        widget.SetDelegate(widget.OnItemClick);
        return widget;
    }
}
