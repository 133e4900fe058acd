using UnityEngine;

public class DrawerAvatar : AbstractWidget {
    public GameObject itemParent;
    public ImageButtonWidget StartButtonWidget;
    public UISprite spriteAvatar;
    public UIEventListener.VoidDelegate delegateCreateHome_;
    public UIInput userNameInput;
    private int defaulatHeadIndex;
    /// <summary>
    /// Builds ten avatar items with indices 0 to 9. It also remembers the head index so that
    /// OnDestroy reports only a real change.
    /// </summary>
    private void Start() {
        for (int i = 0; i < 10; i++) {
            ItemAvatarWidget.Create(itemParent, i, OnClickItemAvatar);
        }
        defaulatHeadIndex = GameSettings.eir;
        // delegateCreateHome_ must be assigned before Start, since this call invokes it.
        OnClickItemAvatar(null);

    }
    public void OnSubmit() {
        // An empty or banned name puts the stored name back in the field.
        string text = NGUIText.StripSymbols(userNameInput.value);
        if (!string.IsNullOrEmpty(text) && InvalidNames.isValidName(text)) {
            GameSettings.ejo = text;
            UMengConstant.CheckFirstPersonalNameChange(i18n.GetString(22));
            PlatformUtil.Instance.Push_SetUserName(GameSettings.ejo);

            OnClickItemAvatar(null);
            delegateCreateHome_(null);
        } else
            userNameInput.value = GameSettings.ejo;
    }
    void OnClickItemAvatar(GameObject go) {
        userNameInput.value = GameSettings.ejo;
        // Head index 3 shows the sprite "Avatar_3".
        spriteAvatar.spriteName = "Avatar_" + GameSettings.eir;
        delegateCreateHome_(null);
    }
    private void OnDestroy() {
        if (GameSettings.eir != defaulatHeadIndex) {
            UMengConstant.CheckHeadChange(GameSettings.eir);
        }
    }
}
