using UnityEngine;

/// <summary>
/// 关卡详情界面: the level's name, its star goals with their rewards, the first-pass reward, the
/// hero's name and avatar, a start and a back button.
/// </summary>
public class LevelDetailView : AbstractView
{
    public UILabel labelTitle;
    public UILabel labelDescription;
    public GameObject[] goals;
    public UILabel[] goalConditions;
    public ItemStarListWidget[] goalStars;
    public UILabel[] goalRewards;
    public UILabel labelFirstPass;
    public UILabel labelHeroName;
    public UISprite spriteHeroAvatar;
    public LabelButtonWidget btnStart;
    public LabelButtonWidget btnBack;

    /// <summary>
    /// The goals read as LoadingView shows them: a time in time mode, else a rank; mode 2 has two.
    /// </summary>
    public void Init(LevelInfo info, UIEventListener.VoidDelegate startDelegate, UIEventListener.VoidDelegate backDelegate)
    {
        string description = info.TrackInfo.TrackName + " " + info.ModeInfo.Name;
        labelTitle.text = string.Format(i18n.GetString(41), info.chapter + 1, info.levelId % LevelInfoData.LEVELS_PER_CHAPTER + 1, description);
        labelDescription.text = string.Format(i18n.GetString(68), info.TrackInfo.TrackName, info.TargetLength);
        for (int i = 0; i < goals.Length; i++)
        {
            if (info.ModeInfo.ModeType == 1)
            {
                goalConditions[i].text = Utils.ConvertTime2String(info.starTimes[i]);
            }
            else
            {
                goalConditions[i].text = string.Format(i18n.GetString(16), i + 1);
            }
            goalStars[i].SetStarCount(3 - i);
            goalRewards[i].text = "+" + info.StarReward[i];
        }
        if (info.ModeInfo.ModeType == 2)
        {
            goals[2].SetActive(false);
        }
        labelFirstPass.text = "+" + info.FirstPassGoldReward;
        UpdateHeroInfo();
        btnStart.SetDelegate(startDelegate);
        btnBack.SetDelegate(backDelegate);
    }

    /// <summary>
    /// Shows the hero's name and avatar as they are saved now.
    /// </summary>
    public void UpdateHeroInfo()
    {
        labelHeroName.text = GameSettings.heroName;
        spriteHeroAvatar.spriteName = "Avatar_" + GameSettings.avatarIndex;
    }
}
