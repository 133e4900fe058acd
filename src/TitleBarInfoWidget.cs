using UnityEngine;

/// <summary>
/// 顶部信息条: the coin and diamond balances, the hero's name and avatar, and a back button.
/// </summary>
public class TitleBarInfoWidget : AbstractWidget
{
    public UILabel labelCoin;
    public UILabel labelDiamond;
    public UILabel labelName;
    public UISprite spriteAvatar;
    public AbstractWidget btnBack;

    /// <summary>
    /// The back button closes the top view that the given controller holds.
    /// </summary>
    public void SetNeededController(AbstractController controller, CommonController container)
    {
        neededController = controller;
        btnBack.SetDelegate(OnBackClick);
        UpdateData();
    }

    private AbstractController neededController;

    private void OnBackClick(GameObject go)
    {
        neededController.PopView();
    }

    /// <summary>
    /// After a reward is credited, every title bar on screen shows the new balances.
    /// </summary>
    public static void UpdateDataAfterGetReward()
    {
        foreach (GameObject bar in GameObject.FindGameObjectsWithTag("TitleBarInfo"))
        {
            bar.GetComponent<TitleBarInfoWidget>().UpdateData();
        }
    }

    public void UpdateData()
    {
        labelCoin.text = GameSettings.countCoin.ToString();
        labelDiamond.text = GameSettings.countDiamond.ToString();
        UpdateHeroInfo(null);
    }

    public void HideBtnBack()
    {
        btnBack.Hide();
    }

    /// <summary>
    /// Shaped as a click handler, so it can be handed on as one; the argument is not read.
    /// </summary>
    public void UpdateHeroInfo(GameObject go)
    {
        labelName.text = GameSettings.heroName;
        spriteAvatar.spriteName = "Avatar_" + GameSettings.avatarIndex;
    }
}
