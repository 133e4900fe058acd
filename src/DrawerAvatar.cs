/*
 * Builds ten avatar items under itemParent, shows the stored hero name and avatar sprite, and lets
 * the player submit a new name. Start records the avatar index at open so OnDestroy can report a
 * change. Every refresh calls delegateCreateHome_ with null, so it must be assigned before Start
 * runs.
 */
using UnityEngine;

public class DrawerAvatar : AbstractWidget {
    public GameObject itemParent;
    public ImageButtonWidget StartButtonWidget;
    public UISprite spriteAvatar;
    public UIEventListener.VoidDelegate delegateCreateHome_;
    public UIInput userNameInput;
    private int defaulatHeadIndex;
    private void Start() {
        for (int i = 0; i < 10; i++) {
            ItemAvatarWidget.Create(itemParent, i, OnClickItemAvatar);
        }
        defaulatHeadIndex = GameSettings.avatarIndex;
        // Passing null just refreshes the name field and sprite from GameSettings; the handler
        // ignores its argument.
        OnClickItemAvatar(null);

    }
    public void OnSubmit() {
        string text = NGUIText.StripSymbols(userNameInput.value);
        // An empty or rejected name restores the stored name in the input.
        if (!string.IsNullOrEmpty(text) && InvalidNames.isValidName(text)) {
            GameSettings.heroName = text;
            UMengConstant.CheckFirstPersonalNameChange(i18n.GetString(22));
            PlatformUtil.Platform.Push_SetUserName(GameSettings.heroName);

            OnClickItemAvatar(null);
            delegateCreateHome_(null);
        } else
            userNameInput.value = GameSettings.heroName;
    }
    void OnClickItemAvatar(GameObject go) {
        userNameInput.value = GameSettings.heroName;
        spriteAvatar.spriteName = "Avatar_" + GameSettings.avatarIndex;
        delegateCreateHome_(null);
    }
    private void OnDestroy() {
        if (GameSettings.avatarIndex != defaulatHeadIndex) {
            UMengConstant.CheckHeadChange(GameSettings.avatarIndex);
        }
    }
}
