/*
 * Fills the loading screen from the selected level and the current car, then shows load progress
 * and a ten-second auto-continue. Start picks one of two layouts: levels whose chapter is at or
 * beyond LevelInfoData.EXAM_CHAPTER get the exam panel, and all others get the normal panel with
 * star conditions and rewards. LoadingController calls RefreshProgress(int) while the scene loads
 * and RefreshProgress(delegate) once it is ready. The second call binds the handler to mask's
 * click and starts the countdown, and Update fires that handler itself when time runs out.
 */
using UnityEngine;

/*
 * Feature：加载界面
 * Class: LoadingView
*/

public class LoadingView : AbstractView
{
    /// <summary>
    /// Prefix joined with the current car's brand code to form the car icon's sprite name.
    /// </summary>
    private const string ICON_CAR = "Icon";

    public UILabel guideTipLabel;
    public UILabel loadingLabel;
    public UILabel continueLabel;
    public AudioClip clickSound;
    public GameObject mask;

    public UIEventListener.VoidDelegate onClick;

    // base info
    public UILabel progressLabel;
    public UILabel examInfo;
    public UILabel descriptionLabel;
    public UISprite carIcon;
    public UILabel infoLable;
    public UILabel carNameLabel;
    public UISprite trackIcon;

    // mode 1
    public GameObject normalPanel;
    public UILabel normalTitle1;
    public UILabel normalTitle2;
    public UILabel normalTitle3;
    public UILabel normalTitle4;
    public UILabel normalTitle5;

    public GameObject star1Panel;
    public UILabel star1Condition;
    public UISprite star1Icon;
    public UILabel star1Reward;
    public UILabel star1Exp;

    public GameObject star2Panel;
    public UILabel star2Condition;
    public UISprite star2Icon;
    public UILabel star2Reward;
    public UILabel star2Exp;

    public GameObject star3Panel;
    public UILabel star3Condition;
    public UISprite star3Icon;
    public UILabel star3Reward;
    public UILabel star3Exp;

    public UILabel awardTitle1;
    public UILabel awardQuantity1;
    public UILabel awardQuantity2;
    public GameObject guideRewardDistancePanel;
    public UILabel awardTitle2;
    public UILabel awardQuantity3;
    public UILabel awardQuantity4;
    public GameObject guideRewardSpeedPanel;
    public UILabel guideProgressLabel;

    // mode 2
    public GameObject examInfoPanel;
    public UILabel examStateLabel;
    public UISprite examIcon;
    public UISprite examBackground;

    /// <summary>
    /// Only RefreshProgress(delegate) turns this on, so the countdown in Update starts once the
    /// scene is ready.
    /// </summary>
    private bool isAutoLoad = false;

    public TweenColor loadingDotTween;

    /// <summary>
    /// Seconds left before Update triggers the mask's click handler on its own.
    /// </summary>
    private float countDown = 10.0f;

    void Awake() { }

    void Start()
    {
        guideTipLabel.text = TipInfoModel.GetRandomTip();

        LevelInfo selectedLevelInfo = LevelInfoManager.GetSelectedLevelInfo();
        // Chapters are stored from 0 and shown from 1, so chapter 0 is displayed as "1".
        string chapter = (selectedLevelInfo.chapter + 1).ToString();

        string description = selectedLevelInfo.TrackInfo.TrackName;
        // This is the level's position inside its chapter, counted from 1. For example, if
        // LEVELS_PER_CHAPTER were 10, levelId 23 would give 3 + 1 = 4.
        int levelNumber = selectedLevelInfo.levelId % LevelInfoData.LEVELS_PER_CHAPTER + 1;

        if (selectedLevelInfo.chapter >= LevelInfoData.EXAM_CHAPTER)
        {
            chapter = "L";
            // Exam levels are numbered from the first level of the exam chapter: that level gives
            // 1 and the next gives 2. The same number is used below as the index into
            // ArchiveInfoArray.
            levelNumber = selectedLevelInfo.levelId - LevelInfoManager.GetExamChapter().levels[0].levelId + 1;
            description = ArchiveInfoData.ArchiveInfoArray[levelNumber].Name;
            examInfo.text = string.Format(i18n.GetString(67), i18n.GetString(247));
            progressLabel.text = string.Format(i18n.GetString(41), chapter, levelNumber, string.Format(i18n.GetString(129),description));
        }
        else
        {
            description = description + " " + selectedLevelInfo.ModeInfo.Name;
            examInfo.text = string.Format(i18n.GetString(67), selectedLevelInfo.ModeInfo.Description);
            progressLabel.text = string.Format(i18n.GetString(41), chapter, levelNumber, description);
        }

        infoLable.text = string.Format(i18n.GetString(69), CarInfoManager.GetCurrentCarInfo().Brand.code, CarInfoManager.GetCurrentCarInfo().Name);
        carIcon.spriteName = ICON_CAR + CarInfoManager.GetCurrentCarInfo().Brand.code;
        carNameLabel.text = CarInfoManager.GetCurrentCarInfo().Name;

        // The two branches differ only in the closing i18n string added after the track name and
        // target length.
        if (selectedLevelInfo.IsBoss == false)
        {
            descriptionLabel.text = string.Format(i18n.GetString(68), selectedLevelInfo.TrackInfo.TrackName, selectedLevelInfo.TargetLength) + " " + i18n.GetString(54);
        }
        else
        {
            descriptionLabel.text = string.Format(i18n.GetString(68), selectedLevelInfo.TrackInfo.TrackName, selectedLevelInfo.TargetLength) + " " + i18n.GetString(53);
        }

        trackIcon.spriteName = selectedLevelInfo.TrackInfo.ModelSceneName;
        if (selectedLevelInfo.chapter >= LevelInfoData.EXAM_CHAPTER)
        {
            normalPanel.SetActive(false);
            examInfoPanel.SetActive(true);

            examIcon.spriteName = ArchiveInfoData.ArchiveInfoArray[levelNumber].SpriteName;
            examBackground.spriteName = ArchiveInfoData.ArchiveInfoArray[levelNumber].ImageName;

            // While the current archive progress is below this exam's number, the label shows the
            // requirement and the archive target. Once progress reaches the number, it shows a
            // single fixed string instead.
            if (ArchiveInfoManager.GetCurrentArchivement().ArchiveProgress < levelNumber)
            {
                examStateLabel.text = string.Format(i18n.GetString(16), 1) + string.Format(i18n.GetString(74), ArchiveInfoData.ArchiveInfoArray[levelNumber].Target);
            }
            else
            {
                examStateLabel.text = i18n.GetString(73);
            }
        }
        else
        {
            normalPanel.SetActive(true);
            examInfoPanel.SetActive(false);

            normalTitle1.text = i18n.GetString(8);
            normalTitle2.text = i18n.GetString(12);
            normalTitle3.text = i18n.GetString(13);
            normalTitle4.text = i18n.GetString(14);
            normalTitle5.text = i18n.GetString(15);

            awardTitle1.text = i18n.GetString(17);
            awardQuantity1.text = "+" + selectedLevelInfo.UnlockingReward.ToString();
            awardQuantity2.text = "+" + selectedLevelInfo.FirstPassGoldReward;

            awardTitle2.text = i18n.GetString(18);
            awardQuantity3.text = "+" + selectedLevelInfo.FirstPassDiamondReward.ToString();
            awardQuantity4.text = "+" + selectedLevelInfo.FirstPassExpReward;

            // Indices 0 to 2 are read here, so StarReward and StarExpReward each need at least
            // three entries.
            star1Reward.text = "+" + selectedLevelInfo.StarReward[0].ToString();
            star1Exp.text = "+" + selectedLevelInfo.StarExpReward[0];
            star2Reward.text = "+" + selectedLevelInfo.StarReward[1].ToString();
            star2Exp.text = "+" + selectedLevelInfo.StarExpReward[1];
            star3Reward.text = "+" + selectedLevelInfo.StarReward[2].ToString();
            star3Exp.text = "+" + selectedLevelInfo.StarExpReward[2];

            // These are separate ifs, not else-if: a ModeType other than 0, 1 or 2 leaves all
            // three condition labels unchanged.
            if (selectedLevelInfo.ModeInfo.ModeType == 0)
            {
                star1Condition.text = string.Format(i18n.GetString(16), 1);
                star2Condition.text = string.Format(i18n.GetString(16), 2);
                star3Condition.text = string.Format(i18n.GetString(16), 3);
            }
            if (selectedLevelInfo.ModeInfo.ModeType == 1)
            {
                // Mode 1 shows each star's time through Utils.ConvertTime2String, so starTimes
                // also needs three entries.
                star1Condition.text = Utils.ConvertTime2String(selectedLevelInfo.starTimes[0]);
                star2Condition.text = Utils.ConvertTime2String(selectedLevelInfo.starTimes[1]);
                star3Condition.text = Utils.ConvertTime2String(selectedLevelInfo.starTimes[2]);
            }
            if (selectedLevelInfo.ModeInfo.ModeType == 2)
            {
                star1Condition.text = string.Format(i18n.GetString(16), 1);
                star2Condition.text = string.Format(i18n.GetString(16), 2);
                star3Condition.text = string.Format(i18n.GetString(16), 3);
                // Mode 2 hides the third star's panel even though its condition text is filled in
                // just above.
                star3Panel.gameObject.SetActive(false);
            }
            // Guide levels swap which reward panel is shown, and the progress text depends on
            // whether starAchieved is set.
            if (selectedLevelInfo.IsGuideLevel)
            {
                guideRewardSpeedPanel.SetActive(true);
                guideRewardDistancePanel.SetActive(false);
                if (selectedLevelInfo.starAchieved)
                {
                    guideProgressLabel.text = i18n.GetString(72);
                }
                else
                {
                    guideProgressLabel.text = i18n.GetString(111);
                }
            }
            else
            {
                guideRewardSpeedPanel.SetActive(false);
                guideRewardDistancePanel.SetActive(true);
            }
        }
    }

    void Update()
    {
        if (isAutoLoad)
        {
            countDown -= Time.deltaTime;
            // Once the count reaches zero, this branch calls the handler on every later frame
            // because isAutoLoad stays true; LoadingController's clicked flag makes only the first
            // call take effect. The call expects RefreshProgress(delegate) to have set mask's
            // handler already.
            if (countDown <= 0)
            {
                UIEventListener.Get(mask).onClick(null);
            }
            else
            {
                // The cast truncates, so 9.7 seconds left is shown as "(9)".
                continueLabel.text = i18n.GetString(71) + " (" + (int)countDown + ")";
            }
        }
    }

    public void RefreshProgress(int progress)
    {
        // Receives whole percentages from 0 to 89 while the scene loads, because the caller stops
        // reporting at 0.9 progress.
        continueLabel.text = "LOADING... " + progress + "%";
    }

    public void RefreshProgress(UIEventListener.VoidDelegate onClick)
    {
        // Sets the loading-dot tween's color to white once loading is ready.
        loadingDotTween.color =new Color(1.0f, 1.0f, 1.0f);
        // This assigns the handler rather than adding to it, so a second call replaces any earlier
        // handler on mask.
        UIEventListener.Get(mask).onClick =onClick;
        // The first text shows the full count of 10 without brackets; Update then replaces it with
        // the bracketed form.
        continueLabel.text = i18n.GetString(71) + " " + (int)countDown;
        isAutoLoad = true;
    }
}
