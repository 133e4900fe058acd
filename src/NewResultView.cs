/*
 * Builds and plays the end-of-race result panel. UpdateResult is the entry point: it sends
 * analytics, grants star, first-pass and record rewards, unlocks levels or chapters, and fills the
 * lap, time, star-target and ranking labels. It also picks the failure hint and the quit button's
 * handler, then calls AnimationResult. From there a chain of Invoke calls reveals the stars, the
 * side panels and finally the win or lose buttons, driven by the _lineResult and _stupid fields
 * UpdateResult set. The score button then runs ShowBenefits or ShowBenefitGroup, which schedule
 * the benefit rows from the BattleNewBestTimes flags and IsLevelUp, so UpdateResult must run
 * before those buttons are pressed.
 */
using System.IO;
using UnityEngine;

public class NewResultView : AbstractView
{
    private const int levelConst = 400;
    public GameObject ViewBackGround;
    public UISprite GradeSprite;
    public UISprite NoobSprite;
    public UILabel PlayerLevelLabel;
    public UILabel BestTimeLabel;
    public GameObject LabelGroup;
    public UISprite[] StarSprites;
    public UISprite BigRankSprite;
    public GameObject AnimationWinLeft;
    public GameObject AnimationWinRight;
    public GameObject[] RankGroups;
    public UILabel[] RankRankLabels;
    public UILabel[] RankPlayerLabels;
    public UILabel[] RankTimeLabels;
    public UILabel[] RankCarLabels;
    public UISprite[] CarIconSprites;
    public GameObject AnimationLoseLeft;
    public GameObject[] LoseGroups;
    public UILabel[] LoseWinLabels;
    public UILabel[] LosePlayerLabels;
    public UILabel[] LoseTimeLabels;
    public GameObject WinRankGroup;
    public UILabel WhatRankLabel;
    public UILabel RunTimeLabel;
    public UILabel RunTimeTitleLabel;
    public GameObject Coin;
    public UILabel[] CoinLabels;
    public GameObject BenefitGroup;
    public UILabel BenefitGroupLabel;
    /// <summary>
    /// Set by UpdateResult when the player's archive progress rose during that call; it adds the
    /// level-up step to the benefit schedule.
    /// </summary>
    public bool IsLevelUp;
    public UILabel WinTitleLabel;
    public GameObject AnimationWinBotton;
    public LabelButtonWidget CurrentScoreButton;
    public GameObject AnimationLoseBotton;
    public LabelButtonWidget TryAgainButton;
    public LabelButtonWidget ChooseLevelButton;
    public LabelButtonWidget QuitButton;
    public GameObject AnimationResultLevelUp;
    /// <summary>
    /// The three benefit rows, indexed like BattleNewBestTimes, BenefitTitles, BenefitGolds and
    /// BenefitExps.
    /// </summary>
    public DrawerAnimationWidget[] Benefits;
    public DrawerAnimationWidget BargeBenefit;
    public UILabel[] BenefitTitles;
    public UISprite[] LevelSprites;
    public UILabel[] BenefitGolds;
    public UILabel[] BenefitExps;
    public UISprite GoldIcon;
    public UISprite ExpIcon;
    public UISprite ItemIcon;
    public UILabel BenefitBargeLabel;
    public UILabel BenefitBargeButtonLabel;
    public GameObject BenefitBarge;
    public UILabel BenefitStarLabel;
    public UISprite ResultImageBarge;
    public UISprite TextResultBigButton;
    public UISprite TextResultSomeButton;
    public AudioClip StarPlaySang;
    public UIEventListener.VoidDelegate AcceptDelegate;
    public UIEventListener.VoidDelegate SharedDelegate;
    public UIEventListener.VoidDelegate SharedCarDelegate;
    public UIEventListener.VoidDelegate QuitDelegate;
    public UIEventListener.VoidDelegate ChooseLevelDelegate;
    public UIEventListener.VoidDelegate RestartDelegate;
    /// <summary>
    /// Number of stars to reveal. Only the non-exam pass branch of UpdateResult assigns it, so
    /// other results keep the previous value, which is 0 on a new instance.
    /// </summary>
    private int _lineResult;
    public UILabel Losing;
    public UILabel LosingTryAgain;
    private int _changedValue;
    /// <summary>
    /// Car index offered after a loss; UpdateResult sets it just before binding ChangeNextCar to
    /// the quit button, and that handler reads it when the button fires.
    /// </summary>
    private int _changedCar;
    /// <summary>
    /// Holds UpdateResult's isBest flag so AnimationResultBotton can choose between the win buttons
    /// and the lose buttons.
    /// </summary>
    private bool _stupid;
    /// <summary>
    /// Show flags for the three benefit rows that IterateBenefits schedules. All start true;
    /// UpdateResult clears the first when the pass is not a first pass and the third when no record
    /// time was beaten, and nothing in this class clears the second.
    /// </summary>
    public bool[] BattleNewBestTimes = new bool[3] {
        true,
        true,
        true
    };
    public NewResultView()
    {
    }
    private void Awake()
    {
        // SetDelegate receives the delegate values the public fields hold at this moment, so
        // ChooseLevelDelegate and QuitDelegate must be assigned before the component awakes; the
        // score button starts on ShowBenefits and UpdateResult may rebind it for exam levels.
        ChooseLevelButton.SetDelegate(ChooseLevelDelegate);
        ChooseLevelButton.SetLabel(i18n.GetString(113));
        TryAgainButton.SetDelegate(QuitDelegate);
        CurrentScoreButton.SetDelegate(ShowBenefits);
        CurrentScoreButton.SetLabel(i18n.GetString(91));
        TryAgainButton.SetLabel(i18n.GetString(1));
    }
    private void Start()
    {
        // Reports the end-of-race check to the analytics helper with the selected level id in its
        // two-digit form.
        UMengConstant.CheckFirstEndRace(LevelInfoManager.GetSelectedLevelInfo().levelId.FormatDoubleDigit());
    }
    /// <summary>
    /// Appends one line to the file at path plus "//" plus fileName, creating the file on first
    /// use; the writer is closed after each line, so every call reopens the file.
    /// </summary>
    private void Log(string path, string fileName, string str)
    {
        StreamWriter streamWriter;
        FileInfo fileInfo = new FileInfo(path + "//" + fileName);
        if (!fileInfo.Exists)
        {
            streamWriter = fileInfo.CreateText();
        }
        else
        {
            streamWriter = fileInfo.AppendText();
        }
        streamWriter.WriteLine(str);
        streamWriter.Close();
        streamWriter.Dispose();
    }
    /// <summary>
    /// Starts the reveal chain: shows the left win panel, then after 0.5 s either goes straight to
    /// AnimationResultLeft when no star is to be shown or begins the star steps.
    /// </summary>
    private void AnimationResult()
    {
        AnimationWinLeft.SetActive(true);
        if (_lineResult == 0)
        {
            Invoke("AnimationResultLeft", 0.5f);
        }
        else
        {
            Invoke("AnimationStar1", 0.5f);
        }
    }
    /// <summary>
    /// Each star step shows one star and plays the star clip, then ends the star run when
    /// _lineResult equals the stars shown so far, or else schedules the next star 0.5 s later. With
    /// _lineResult 2: star 1 at 0.5 s, star 2 at 1.0 s, AnimationResultLeft at 1.5 s.
    /// </summary>
    protected void AnimationStar1()
    {
        StarSprites[0].gameObject.SetActive(true);
        NGUITools.PlaySound(StarPlaySang, NGUITools.soundVolume);
        if (_lineResult == 1)
        {
            Invoke("AnimationResultLeft", 0.5f);
        }
        else
        {
            Invoke("AnimationStar2", 0.5f);
        }
    }
    protected void AnimationStar2()
    {
        StarSprites[1].gameObject.SetActive(true);
        NGUITools.PlaySound(StarPlaySang, NGUITools.soundVolume);
        if (_lineResult == 2)
        {
            Invoke("AnimationResultLeft", 0.5f);
        }
        else
        {
            Invoke("AnimationStar3", 0.5f);
        }
    }
    /// <summary>
    /// Any _lineResult other than 0, 1 or 2 reaches this step, since no earlier step stops on it,
    /// and the run ends here after three stars.
    /// </summary>
    protected void AnimationStar3()
    {
        StarSprites[2].gameObject.SetActive(true);
        NGUITools.PlaySound(StarPlaySang, NGUITools.soundVolume);
        Invoke("AnimationResultLeft", 0.5f);
    }
    /// <summary>
    /// Shows the right win panel; 1 s later AnimationResultRight shows the lose-left panel, and the
    /// buttons follow 1 s after that.
    /// </summary>
    protected void AnimationResultLeft()
    {
        AnimationWinRight.SetActive(true);
        Invoke("AnimationResultRight", 1f);
    }
    protected void AnimationResultRight()
    {
        AnimationLoseLeft.SetActive(true);
        Invoke("AnimationResultBotton", 1f);
    }
    /// <summary>
    /// Last reveal step: a win shows the win button bar with the quit button hidden, a loss shows
    /// the lose button bar with the retry button hidden.
    /// </summary>
    protected void AnimationResultBotton()
    {
        if (_stupid)
        {
            QuitButton.gameObject.SetActive(false);
            AnimationWinBotton.SetActive(true);
            QuitButton.gameObject.SetActive(false);
        }
        else
        {
            AnimationLoseBotton.SetActive(true);
            TryAgainButton.gameObject.SetActive(false);
        }
        // The result is all shown: the first race's guide explains it, on the panel the benefits replace.
        if (GuideConstant.NeedShowGuideSimpleResult())
        {
            SimpleResultGuide.Create(AnimationWinLeft, 0, this);
        }
    }
    /// <summary>
    /// Default handler of the score button: swaps the result panels for the level-up panel with its
    /// benefit group, hides the badge panel, and hands the timing to IterateBenefits.
    /// </summary>
    private void ShowBenefits(GameObject go)
    {
        AnimationWinLeft.SetActive(false);
        AnimationWinBotton.SetActive(false);
        AnimationResultLevelUp.SetActive(true);
        BenefitBarge.SetActive(false);
        BenefitGroup.SetActive(true);
        QuitButton.gameObject.SetActive(false);
        IterateBenefits();
    }
    /// <summary>
    /// Exam-level variant bound by UpdateResult: shows the badge panel instead of the three benefit
    /// rows, so only the optional level-up title at 0.5 s and the lose button bar follow, at 0.5 s
    /// or, after a level-up, 1.5 s.
    /// </summary>
    private void ShowBenefitGroup(GameObject go)
    {
        AnimationWinLeft.SetActive(false);
        AnimationWinBotton.SetActive(false);
        AnimationResultLevelUp.SetActive(false);
        BenefitBarge.SetActive(true);
        BenefitGroup.SetActive(true);
        QuitButton.gameObject.SetActive(false);
        var invoke = 0.5f;
        if (IsLevelUp)
        {
            Invoke("AnimationLevelUp", invoke);
            invoke += 1f;
        }
        Invoke("AnimationBenefitBotton", invoke);
    }
    /// <summary>
    /// Schedules one step per second starting at 0.5 s, skipping rows whose BattleNewBestTimes flag
    /// is off so the remaining steps close up. With flags false, true, true and IsLevelUp set: row
    /// 2 at 0.5 s, row 3 at 1.5 s, badge at 2.5 s, level-up title at 3.5 s, buttons at 4.5 s.
    /// </summary>
    private void IterateBenefits()
    {
        float invoke = 0.5f;
        if (BattleNewBestTimes[0])
        {
            Invoke("AnimationBenefit1", invoke);
            invoke += 1f;
        }
        if (BattleNewBestTimes[1])
        {
            Invoke("AnimationBenefit2", invoke);
            invoke += 1f;
        }
        if (BattleNewBestTimes[2])
        {
            Invoke("AnimationBenefit3", invoke);
            invoke += 1f;
        }
        Invoke("AnimationBenefitBarge", invoke);
        invoke += 1f;
        if (IsLevelUp)
        {
            Invoke("AnimationLevelUp", invoke);
            invoke += 1f;
        }
        Invoke("AnimationBenefitBotton", invoke);
    }
    protected void AnimationLevelUp()
    {
        WinTitleLabel.gameObject.SetActive(true);
    }
    protected void AnimationBenefit1()
    {
        Benefits[0].gameObject.SetActive(true);
    }
    protected void AnimationBenefit2()
    {
        // When neither neighbouring row is scheduled, row 2's entry offset y is set to 0 before
        // the row is activated.
        if (!BattleNewBestTimes[0] && !BattleNewBestTimes[2])
        {
            Benefits[1].positionOffSetIn.y = 0f;
        }
        Benefits[1].gameObject.SetActive(true);
    }
    protected void AnimationBenefit3()
    {
        Benefits[2].gameObject.SetActive(true);
    }
    protected void AnimationBenefitBarge()
    {
        BargeBenefit.gameObject.SetActive(true);
    }
    protected void AnimationBenefitBotton()
    {
        AnimationLoseBotton.SetActive(true);
        // The benefits are all shown: their guide explains them.
        if (GuideConstant.NeedShowGuideSimpleResult2())
        {
            SimpleResultGuide2.Create(gameObject, 0, this);
        }
    }
    /// <summary>
    /// Unlocks the chapter's next level only when the chapter's ProgressLevel equals the played
    /// level's position in its chapter, levelId modulo LEVELS_PER_CHAPTER; a level at any other
    /// position unlocks nothing.
    /// </summary>
    private void IsPassLevel()
    {
        int selectedLevelInfoOrder = LevelInfoManager.GetSelectedLevelInfo().levelId;
        if (ChapterInfoData.statusChapters[LevelInfoManager.GetSelectedLevelInfo().chapter].ProgressLevel ==
            selectedLevelInfoOrder % LevelInfoData.LEVELS_PER_CHAPTER)
        {
            LevelInfoManager.UnlockNextLevel(LevelInfoManager.GetSelectedLevelInfo().chapter);
        }
    }

    private void ChangeCar(GameObject noInfoHere)
    {
        // Quit-button handler after a loss with an upgradable car: sets the car screen's static
        // mode fields to -1 and 4 first, so they are in place when RestartDelegate runs the
        // restart.
        CarView.OnePlayerMode = -1;
        CarView.InitMode = 4;
        RestartDelegate.Invoke(null);
    }
    private void ChangeNextCar(GameObject sumInfo)
    {
        // Same as ChangeCar, but passes the car index UpdateResult stored in _changedCar.
        CarView.OnePlayerMode = _changedCar;
        CarView.InitMode = 4;
        RestartDelegate.Invoke(null);
    }
    /// <summary>
    /// Takes the pass flag, the player's place, the player's register, the racers to list, a flag
    /// that selects the first-pass rewards and the TextFirstPass badge, and the star count. The
    /// order of steps matters: rewards and unlocks come before the progress texts that compare
    /// against archivment, and every label is filled before AnimationResult starts.
    /// </summary>
    public void UpdateResult(bool isBest, int rank, RaceRegister player, RaceRegister[] rankings, bool newRecord, int star)
    {
        _stupid = isBest;
        WhatRankLabel.text = i18n.GetString(98);
        // Archive progress before any reward or unlock below; comparing it with the progress after
        // them tells whether this result raised the player's level.
        int archivment = ArchiveInfoManager.GetCurrentArchivement().ArchiveProgress;
        // Stays -1 except on an exam pass, where it indexes the passed exam's archive entry; only
        // the exam-pass branches read it, and they set it first.
        int rememberedIndex = -1;

        if (isBest)
        {
            UMengConstant.OnEvent("Pass", string.Format("{0}_PassCnt", LevelInfoManager.GetSelectedLevelInfo().levelId.FormatDoubleDigit()));
            UMengConstant.FinishLevel("Level-" + LevelInfoManager.GetSelectedLevelInfo().levelId);
            // Index guard: statusChapters and ArchiveInfoArray are read at archivment + 1 only
            // below 9. The chapter line is written only when that chapter is locked, and the
            // archive line is appended to whatever the label already holds.
            if (archivment + 1 < 9)
            {
                if (ChapterInfoData.statusChapters[archivment + 1].IsLocked())
                {
                    WinTitleLabel.text = string.Format(i18n.GetString(126), ChapterInfoData.statusChapters[archivment + 1].ChapterName);
                }
                WinTitleLabel.text += string.Format(i18n.GetString(127), ArchiveInfoData.ArchiveInfoArray[archivment + 1].Name);
            }
            else
            {
                WinTitleLabel.text = string.Empty;
            }
            if (LevelInfoManager.GetSelectedLevelInfo().chapter == LevelInfoData.EXAM_CHAPTER)
            {
                // An exam pass rebinds the buttons: quit goes to SharedCarDelegate, the
                // choose-level button is hidden, and the score button opens ShowBenefitGroup
                // instead of the benefit rows; the star label group gives way to the large PASS
                // sprite.
                QuitButton.SetDelegate(SharedCarDelegate);
                ChooseLevelButton.Hide();
                CurrentScoreButton.SetDelegate(ShowBenefitGroup);
                LabelGroup.SetActive(false);
                BigRankSprite.gameObject.SetActive(true);
                BigRankSprite.spriteName = "TextPASS";
                // Position of the level within the exam chapter plus one: the chapter's first
                // level gives 1, its third gives 3. It indexes both the archive entry and the
                // chapter checked below.
                rememberedIndex = LevelInfoManager.GetSelectedLevelInfo().levelId - LevelInfoManager.GetExamChapter().levels[0].levelId + 1;
                // Analytics for this pass are sent only while the archive entry is still inactive,
                // which is checked before ObtainByExam below is called.
                if (!ArchiveInfoData.ArchiveInfoArray[rememberedIndex].IsActive)
                {
                    UMengConstant.OnEvent("CarUse", string.Format("{0}_{1}", LevelInfoManager.GetSelectedLevelInfo().levelId.FormatDoubleDigit(), player.Data.CarData.ID));
                    string tmpStr;
                    // Car id bucket for the analytics call: ids up to 5 give "0" plus the id (3
                    // gives "03"), 6 to 10 give "10", and larger ids give "20".
                    if (player.Data.CarData.ID <= 5)
                    {
                        tmpStr = "0" + player.Data.CarData.ID;
                    }
                    else if (player.Data.CarData.ID <= 10)
                    {
                        tmpStr = "10";
                    }
                    else
                    {
                        tmpStr = "20";
                    }
                    UMengConstant.CheckPassEventFirstPass(LevelInfoManager.GetSelectedLevelInfo().levelId.FormatDoubleDigit(), tmpStr);
                }
                // Rebuilds the title for the exam's own entry; as above, an unlocked chapter
                // leaves the earlier text in place and the archive line is appended to it.
                if (rememberedIndex < 9)
                {
                    if (ChapterInfoData.statusChapters[rememberedIndex].IsLocked())
                    {
                        WinTitleLabel.text = string.Format(i18n.GetString(126), ChapterInfoData.statusChapters[rememberedIndex].ChapterName);
                    }
                    WinTitleLabel.text += string.Format(i18n.GetString(127), ArchiveInfoData.ArchiveInfoArray[rememberedIndex].Name);
                }
                else
                {
                    WinTitleLabel.text = string.Empty;
                }
                ArchiveInfoData.ArchiveInfoArray[rememberedIndex].ObtainByExam();
                // Unlocks every level below rememberedIndex chapters' worth: with index 2 the loop
                // covers levels 0 to 2 × LEVELS_PER_CHAPTER − 1.
                for (int i = 0; i < rememberedIndex * LevelInfoData.LEVELS_PER_CHAPTER; i++)
                {
                    if (!LevelInfoData.levelDatas[i].IsUnlock)
                    {
                        LevelInfoData.levelDatas[i].IsUnlock = true;
                    }
                }
            }
            else
            {
                // Boss levels send no car or star analytics.
                if (LevelInfoManager.GetSelectedLevelInfo().IsBoss == false)
                {
                    UMengConstant.OnEvent("CarUse", string.Format("{0}_{1}", LevelInfoManager.GetSelectedLevelInfo().levelId.FormatDoubleDigit(), player.Data.CarData.ID));
                    string tmpStr;
                    if (player.Data.CarData.ID <= 5)
                    {
                        tmpStr = "0" + player.Data.CarData.ID;
                    }
                    else if (player.Data.CarData.ID <= 10)
                    {
                        tmpStr = "10";
                    }
                    else
                    {
                        tmpStr = "20";
                    }
                    UMengConstant.CheckPassEventFirstPass(LevelInfoManager.GetSelectedLevelInfo().levelId.FormatDoubleDigit(), tmpStr);
                    if (star != 0)
                    {
                        UMengConstant.OnEvent("Pass", string.Format("{0}_Star{1}", LevelInfoManager.GetSelectedLevelInfo().levelId.FormatDoubleDigit(), star));
                    }
                }
                LabelGroup.SetActive(true);
                BigRankSprite.gameObject.SetActive(false);
                // Sets how many stars AnimationResult reveals.
                _lineResult = star;
                BenefitTitles[0].text = i18n.GetString(104);
                // Row 1 shows the first-pass gold and experience; the gold is granted further down
                // only when newRecord is set.
                BenefitGolds[0].text = "+" + LevelInfoManager.GetSelectedLevelInfo().FirstPassGoldReward;
                BenefitExps[0].text = "+" + LevelInfoManager.GetSelectedLevelInfo().FirstPassExpReward;
                // Star texts sit at keys 105–107 and reward tables are indexed in reverse (3 -
                // star), so only stars 1..3 have a star reward; 0 has none.
                if (star > 0)
                {
                    BenefitTitles[1].text = i18n.GetString(105 + star - 1);
                    BenefitGolds[1].text = "+" + LevelInfoManager.GetSelectedLevelInfo().StarReward[3 - star];
                    BenefitExps[1].text = "+" + LevelInfoManager.GetSelectedLevelInfo().StarExpReward[3 - star];
                    // Star rewards are granted at once on every non-exam pass with stars, whether
                    // or not it is a first pass.
                    GameSettings.AddCountCoin(LevelInfoManager.GetSelectedLevelInfo().StarReward[3 - star]);
                    ArchiveInfoManager.AddSkillPoint(LevelInfoManager.GetSelectedLevelInfo().StarExpReward[3 - star]);
                }
                // Row 3 shows the record rewards, granted further down only when the run beats the
                // level's Grade.
                BenefitTitles[2].text = i18n.GetString(108);
                BenefitGolds[2].text = "+" + LevelInfoManager.GetSelectedLevelInfo().FirstPassDiamondReward;
                BenefitExps[2].text = "+" + LevelInfoManager.GetSelectedLevelInfo().UnlockingReward;
                // The icon name follows the star count, for example "Star2" for two stars.
                GoldIcon.spriteName = "Star" + star;
                // Runs after the rewards; it may unlock the chapter's next level.
                IsPassLevel();
            }
        }
        else
        {
            // Every failure is reported. The level's Fail() runs only for non-boss normal levels,
            // or on exam levels whose entry at archivment is still inactive.
            UMengConstant.FailLevel("Level-" + LevelInfoManager.GetSelectedLevelInfo().levelId);
            UMengConstant.OnEvent("Pass", string.Format("{0}_FailCnt", LevelInfoManager.GetSelectedLevelInfo().levelId.FormatDoubleDigit()));
            if (LevelInfoManager.GetSelectedLevelInfo().chapter == LevelInfoData.EXAM_CHAPTER)
            {
                LabelGroup.SetActive(false);
                BigRankSprite.gameObject.SetActive(true);
                BigRankSprite.spriteName = "TextFAIL";
                if (!ArchiveInfoData.ArchiveInfoArray[archivment].IsActive)
                {
                    LevelInfoManager.GetSelectedLevelInfo().Fail();
                }
            }
            else
            {
                LabelGroup.SetActive(true);
                BigRankSprite.gameObject.SetActive(false);
                if (LevelInfoManager.GetSelectedLevelInfo().IsBoss == false)
                {
                    LevelInfoManager.GetSelectedLevelInfo().Fail();
                }
            }
            LosingTryAgain.text = i18n.GetString(121);
            // While the car has upgrade steps left (UpgradeLevel below the last index of Upgrades,
            // e.g. level 3 with 5 steps), the hint suggests upgrading it and the quit button runs
            // ChangeCar.
            if (player.Data.CarData.UpgradeLevel < player.Data.CarData.Upgrades.Length - 1)
            {
                Losing.text = string.Format(i18n.GetString(119), player.Data.CarData.Name);
                QuitButton.SetDelegate(ChangeCar);
            }
            else
            {
                // With the car fully upgraded, the hint depends on the level's territory kind:
                // where a next car is offered it is CarIndex + 1, and otherwise the quit button
                // leads to level choice through ChooseLevelDelegate.
                var localID = LevelInfoManager.GetSelectedLevelInfo().chapter;
                var tmpLocal = LevelInfoManager.GetSelectedLevelInfo().localMember.Kind;
                if (tmpLocal == Territory.Upgrade)
                {
                    var currentLocal = CarInfoManager.GetCurrentCarClassListInfo(localID);
                    var t2 = currentLocal.Count;
                    // On Upgrade territories the next car is offered unless the chapter's class
                    // list is empty or its last carId equals the player's CarIndex.
                    if ((t2 > 0) && (currentLocal[t2 - 1].carId != player.Data.CarIndex))
                    {
                        Losing.text = string.Format(i18n.GetString(120), CarInfoData.carInfos[player.Data.CarIndex + 1].Name);
                        _changedCar = player.Data.CarIndex + 1;
                        QuitButton.SetDelegate(ChangeNextCar);
                    }
                    else
                    {
                        Losing.text = i18n.GetString(122);
                        QuitButton.SetDelegate(ChooseLevelDelegate);
                    }
                }
                else if (((tmpLocal == Territory.Bottom) || (tmpLocal == Territory.Large) || (tmpLocal == Territory.Institute))
                    && (player.Data.CarIndex != CarInfoData.carInfos[15].carId))
                {
                    // On Bottom, Large and Institute territories, any car whose index differs from
                    // carInfos[15].carId is offered the next car.
                    Losing.text = string.Format(i18n.GetString(120), CarInfoData.carInfos[player.Data.CarIndex + 1].Name);
                    _changedCar = player.Data.CarIndex + 1;
                    QuitButton.SetDelegate(ChangeNextCar);
                }
                else
                {
                    Losing.text = i18n.GetString(122);
                    QuitButton.SetDelegate(ChooseLevelDelegate);
                }
            }
            // The quit button is shown for every loss; on a win AnimationResultBotton hides it.
            QuitButton.gameObject.SetActive(true);
        }
        // Walks the lap slots: each slot with a lap shows its number, place and time, and times
        // above 0 are summed into scdRankingTime; a lap without a time shows the mode's text and
        // sets the total to -1. Laps of 30.5 and 31.2 give 61.7; 30.5 and 0 give -1. With no laps
        // the total stays 0.
        RaceRegister.LapInfo[] laps = player.Laps;
        float scdRankingTime = 0f;
        for (int i = 0; i < LoseGroups.Length; i++)
        {
            if (RaceManager.levelConfig.LapCount > i)
            {
                LoseWinLabels[i].text = string.Format(i18n.GetString(93), i + 1);
                LoseTimeLabels[i].text = string.Format(i18n.GetString(102), laps[i].Number, laps[i].Rank);
                if (laps[i].Time > 0f)
                {
                    LosePlayerLabels[i].text = Utils.ConvertTime2String(laps[i].Time);
                    if (scdRankingTime != -1f)
                    {
                        scdRankingTime += laps[i].Time;
                    }
                }
                else
                {
                    if (LevelInfoManager.GetSelectedLevelInfo().ModeInfo.ModeType == 2)
                    {
                        LosePlayerLabels[i].text = i18n.GetString(95);
                    }
                    if (LevelInfoManager.GetSelectedLevelInfo().ModeInfo.ModeType == 1)
                    {
                        LosePlayerLabels[i].text = i18n.GetString(96);
                    }
                    // Later laps leave the -1 as it is, so one missing lap means no valid total.
                    scdRankingTime = -1f;
                }
            }
            else
            {
                LoseGroups[i].gameObject.SetActive(false);
            }
        }
        if (RaceManager.levelConfig.LapCount < 3)
        {
            // With fewer than three laps, the rank group moves to the first unused lap slot, e.g.
            // two laps put it where LoseGroups[2] sits; LoseGroups must hold more entries than
            // LapCount.
            WinRankGroup.transform.localPosition = LoseGroups[RaceManager.levelConfig.LapCount].transform.localPosition;
        }
        // Reward grants for a non-exam pass; the exam path grants through ObtainByExam instead.
        if (isBest && LevelInfoManager.GetSelectedLevelInfo().chapter != LevelInfoData.EXAM_CHAPTER)
        {
            if (newRecord)
            {
                // On a first pass the first-pass gold is granted. The level is marked unlocked and
                // starred and the experience granted only when its chapter is at or beyond the
                // current archive progress and it was not yet unlocked; an already unlocked level
                // instead hides row 1's experience figure and sets the badge button text by
                // starAchieved.
                GameSettings.AddCountCoin(LevelInfoManager.GetSelectedLevelInfo().FirstPassGoldReward);
                if ((LevelInfoManager.GetSelectedLevelInfo().chapter >= ArchiveInfoManager.GetCurrentArchivement().ArchiveProgress) && !LevelInfoManager.GetSelectedLevelInfo().IsUnlock)
                {
                    LevelInfoManager.GetSelectedLevelInfo().IsUnlock = true;
                    LevelInfoManager.GetSelectedLevelInfo().starAchieved = true;
                    ArchiveInfoManager.AddSkillPoint(LevelInfoManager.GetSelectedLevelInfo().FirstPassExpReward);
                }
                else if (LevelInfoManager.GetSelectedLevelInfo().IsUnlock)
                {
                    BenefitExps[0].gameObject.SetActive(false);
                    if (LevelInfoManager.GetSelectedLevelInfo().starAchieved)
                    {
                        BenefitBargeButtonLabel.text = i18n.GetString(72);
                    }
                    else
                    {
                        BenefitBargeButtonLabel.text = i18n.GetString(111);
                    }
                }
            }
            else
            {
                // Not a first pass: row 1 is dropped and rows 2 and 3 take the entry offsets of
                // rows 1 and 2, so they slide into the freed space. Row 3 is copied first, before
                // row 2's offset is overwritten.
                Benefits[2].positionOffSetIn = Benefits[1].positionOffSetIn;
                Benefits[1].positionOffSetIn = Benefits[0].positionOffSetIn;
                BattleNewBestTimes[0] = false;
            }
            // Record check: the summed time counts only when positive and below a positive Grade,
            // while a Grade of 0 or less always counts. Grade 62.0 with a total of 61.7 passes; a
            // total of -1 fails unless Grade is 0 or less.
            if ((LevelInfoManager.GetSelectedLevelInfo().Grade > scdRankingTime && scdRankingTime > 0f &&
                 LevelInfoManager.GetSelectedLevelInfo().Grade > 0f) ||
                LevelInfoManager.GetSelectedLevelInfo().Grade <= 0f)
            {
                // Row 3's rewards are granted and the badge reads first pass or new record
                // according to newRecord; without a record, row 3 is dropped from the schedule.
                GameSettings.AddCountCoin(LevelInfoManager.GetSelectedLevelInfo().FirstPassDiamondReward);
                ArchiveInfoManager.AddSkillPoint(LevelInfoManager.GetSelectedLevelInfo().UnlockingReward);
                if (newRecord)
                {
                    NoobSprite.spriteName = "TextFirstPass";
                }
                else
                {
                    NoobSprite.spriteName = "TextNewRecord";
                }
                NoobSprite.gameObject.SetActive(true);
            }
            else
            {
                BattleNewBestTimes[2] = false;
            }
        }
        if (scdRankingTime > 0f)
        {
            // Time caption: with a positive total and Grade, third is Grade minus total, shown to
            // two decimals with key 100 when ahead and with key 101 and the sign flipped when
            // behind; Grade 62.0 and total 61.7 give "0.30" ahead. Without a Grade the caption is
            // hidden.
            if (LevelInfoManager.GetSelectedLevelInfo().Grade > 0f)
            {
                var third = LevelInfoManager.GetSelectedLevelInfo().Grade - scdRankingTime;
                if (third > 0f)
                {
                    RunTimeLabel.text = Utils.ConvertTime2String(scdRankingTime);
                    RunTimeTitleLabel.text = string.Format(i18n.GetString(97), Utils.ConvertTime2String(LevelInfoManager.GetSelectedLevelInfo().Grade)) + string.Format(i18n.GetString(100), third.ToString("f2"));
                }
                else
                {
                    RunTimeLabel.text = Utils.ConvertTime2String(scdRankingTime);
                    RunTimeTitleLabel.text = string.Format(i18n.GetString(97), Utils.ConvertTime2String(LevelInfoManager.GetSelectedLevelInfo().Grade)) + string.Format(i18n.GetString(101), (-third).ToString("f2"));
                }
            }
            else
            {
                RunTimeLabel.text = Utils.ConvertTime2String(scdRankingTime);
                RunTimeTitleLabel.gameObject.SetActive(false);
            }
        }
        else
        {
            // Totals of 0 or -1 show the mode's no-time text for mode types 1 and 2; other modes
            // leave these labels as they are.
            if (LevelInfoManager.GetSelectedLevelInfo().ModeInfo.ModeType == 2)
            {
                RunTimeLabel.text = i18n.GetString(95);
                RunTimeTitleLabel.gameObject.SetActive(false);
            }
            if (LevelInfoManager.GetSelectedLevelInfo().ModeInfo.ModeType == 1)
            {
                RunTimeLabel.text = i18n.GetString(96);
                RunTimeTitleLabel.gameObject.SetActive(false);
            }
        }
        // Only the -1 total gets the mode's text here; a total of 0 is formatted as a time.
        if (scdRankingTime == -1f)
        {
            if (LevelInfoManager.GetSelectedLevelInfo().ModeInfo.ModeType == 2)
            {
                BestTimeLabel.text = i18n.GetString(95);
            }
            if (LevelInfoManager.GetSelectedLevelInfo().ModeInfo.ModeType == 1)
            {
                BestTimeLabel.text = i18n.GetString(96);
            }
        }
        else
        {
            BestTimeLabel.text = Utils.ConvertTime2String(scdRankingTime);
        }
        // For mode type 1, coin row i shows CoinLabels.Length − i stars, the target starTimes[i]
        // and the gap t = target − total, with "+" and key 20 when positive, else "-" and key 21.
        // With three rows, row 0 is the three-star row; a target of 60 and a total of 61.7 give t
        // = -1.7. Other modes hide the coin block.
        if (LevelInfoManager.GetSelectedLevelInfo().ModeInfo.ModeType == 1)
        {
            for (int i = 0; i < CoinLabels.Length; i++)
            {
                if (scdRankingTime == -1f)
                {
                    CoinLabels[i].text = string.Format(i18n.GetString(99), CoinLabels.Length - i,
                        Utils.ConvertTime2String(LevelInfoManager.GetSelectedLevelInfo().starTimes[i]), i18n.GetString(96));
                }
                else
                {
                    float t = LevelInfoManager.GetSelectedLevelInfo().starTimes[i] - scdRankingTime;
                    if (t > 0f)
                    {
                        string timeStr = "+" + Utils.ConvertTime2String(t);
                        CoinLabels[i].text =
                            string.Format(
                                i18n.GetString(99),
                                CoinLabels.Length - i,
                                Utils.ConvertTime2String(LevelInfoManager.GetSelectedLevelInfo().starTimes[i]),
                                string.Format(i18n.GetString(20), timeStr));
                    }
                    else
                    {
                        string timeStr = "-" + Utils.ConvertTime2String(-t);
                        CoinLabels[i].text =
                         string.Format(
                             i18n.GetString(99),
                             CoinLabels.Length - i,
                             Utils.ConvertTime2String(LevelInfoManager.GetSelectedLevelInfo().starTimes[i]),
                             string.Format(i18n.GetString(21), timeStr));
                    }
                }
            }
        }
        else
        {
            Coin.SetActive(false);
        }
        // Progress texts after a pass; they come after all rewards so that ArchiveProgress already
        // includes any rise those rewards caused.
        if (isBest)
        {
            if (LevelInfoManager.GetSelectedLevelInfo().chapter == LevelInfoData.EXAM_CHAPTER)
            {
                // An exam pass that raised progress shows the exam entry's target and money,
                // reports the rank and sets IsLevelUp; otherwise a plain text appears and no
                // level-up step. The three badge sprites come from the exam entry either way.
                if (archivment < ArchiveInfoManager.GetCurrentArchivement().ArchiveProgress)
                {
                    BenefitStarLabel.text = string.Format(i18n.GetString(123), ArchiveInfoData.ArchiveInfoArray[rememberedIndex].Target)
                                                          + string.Format(i18n.GetString(124), ArchiveInfoData.ArchiveInfoArray[rememberedIndex].Money);
                    UMengConstant.OnEvent("Rank", string.Format("{0}_{1}", ArchiveInfoData.ArchiveInfoArray[rememberedIndex].Name, LevelInfoManager.GetSelectedLevelInfo().levelId.FormatDoubleDigit()));
                    UMengConstant.SetPlayerLevel(ArchiveInfoManager.GetCurrentArchivement().ArchiveProgress);
                    IsLevelUp = true;
                }
                else
                {
                    BenefitStarLabel.text = i18n.GetString(73);
                    IsLevelUp = false;
                }
                ResultImageBarge.spriteName = ArchiveInfoData.ArchiveInfoArray[rememberedIndex].SpriteName;
                TextResultBigButton.spriteName = ArchiveInfoData.ArchiveInfoArray[rememberedIndex].ImageName;
                TextResultSomeButton.spriteName = ArchiveInfoData.ArchiveInfoArray[rememberedIndex].SpriteName;
            }
            else
            {
                // Unchanged progress shows the next entry's money and the medals still needed,
                // Target minus sTotalUserMedal (Target 30 with 24 medals gives 6); at 9 or above
                // only the medal total is shown. Raised progress shows the total with the new
                // entry's money and sets IsLevelUp.
                if (archivment == ArchiveInfoManager.GetCurrentArchivement().ArchiveProgress)
                {
                    if (archivment < 9)
                    {
                        BenefitBargeLabel.text =
                            string.Format(i18n.GetString(125),
                                ArchiveInfoData.ArchiveInfoArray[archivment + 1].Money,
                                (ArchiveInfoData.ArchiveInfoArray[archivment + 1].Target - ArchiveInfoManager.sTotalUserMedal));
                    }
                    else
                    {
                        BenefitBargeLabel.text = string.Format(i18n.GetString(128), ArchiveInfoManager.sTotalUserMedal);
                    }
                    IsLevelUp = false;
                }
                else
                {
                    BenefitBargeLabel.text = string.Format(i18n.GetString(110), ArchiveInfoManager.sTotalUserMedal)
                                                          + string.Format(i18n.GetString(124), ArchiveInfoManager.GetCurrentArchivement().Money);
                    UMengConstant.OnEvent("Rank", string.Format("{0}_{1}", ArchiveInfoManager.GetCurrentArchivement().Name, LevelInfoManager.GetSelectedLevelInfo().levelId.FormatDoubleDigit()));
                    UMengConstant.SetPlayerLevel(ArchiveInfoManager.GetCurrentArchivement().ArchiveProgress);
                    IsLevelUp = true;
                }
                // The level icons follow the current archive entry, and the chapter at the current
                // progress is unlocked at once if it is still locked.
                for (int i = 0; i < LevelSprites.Length; i++)
                {
                    LevelSprites[i].spriteName = ArchiveInfoManager.GetCurrentArchivement().SpriteName;
                }
                ExpIcon.spriteName = ArchiveInfoManager.GetCurrentArchivement().SpriteName;
                ItemIcon.spriteName = ArchiveInfoManager.GetCurrentArchivement().ImageName;
                if (ChapterInfoData.statusChapters[ArchiveInfoManager.GetCurrentArchivement().ArchiveProgress].IsLocked())
                {
                    ChapterInfoData.statusChapters[ArchiveInfoManager.GetCurrentArchivement().ArchiveProgress].UnlockChapterImmidietly(null);
                }
            }
        }
        // Fills up to eight ranking rows in array order, row i as place i + 1, and hides rows with
        // no racer. The player's row is wrapped in NGUI colour tags for yellow text. In mode type
        // 2, places from third on show key 95 instead of a time; in mode type 1, the player's
        // negative time, or another racer that did not finish or is slower than starTimes[2],
        // shows key 96.
        for (int i = 0; i < 8; i++)
        {
            if (rankings.Length > i)
            {
                RankGroups[i].SetActive(true);
                CarIconSprites[i].spriteName = "Icon" + rankings[i].Data.CarData.Model.IconName;
                if (rankings[i].Data.IsPlayer)
                {
                    RankRankLabels[i].text = "[FFFF00]" + (i + 1) + "[-]";
                    RankPlayerLabels[i].text = "[FFFF00]" + rankings[i].Data.PlayerName + "[-]";
                    RankTimeLabels[i].text = "[FFFF00]" + rankings[i].Data.Tag + "[-]";
                    if (LevelInfoManager.GetSelectedLevelInfo().ModeInfo.ModeType == 2)
                    {
                        if (i > 1)
                        {
                            RankCarLabels[i].text = "[FFFF00]" + i18n.GetString(95) + "[-]";
                        }
                        else
                        {
                            RankCarLabels[i].text = "[FFFF00]" + Utils.ConvertTime2String(rankings[i].Time) + "[-]";
                        }
                    }
                    else if (LevelInfoManager.GetSelectedLevelInfo().ModeInfo.ModeType == 1)
                    {
                        if (rankings[i].Time < 0f)
                        {
                            RankCarLabels[i].text = "[FFFF00]" + i18n.GetString(96) + "[-]";
                        }
                        else
                        {
                            RankCarLabels[i].text = "[FFFF00]" + Utils.ConvertTime2String(rankings[i].Time) + "[-]";
                        }
                    }
                    else
                    {
                        RankCarLabels[i].text = "[FFFF00]" + Utils.ConvertTime2String(rankings[i].Time) + "[-]";
                    }
                }
                else
                {
                    RankRankLabels[i].text = (i + 1) + (string.Empty);
                    RankPlayerLabels[i].text = rankings[i].Data.PlayerName;
                    RankTimeLabels[i].text = rankings[i].Data.Tag;
                    if (LevelInfoManager.GetSelectedLevelInfo().ModeInfo.ModeType == 2)
                    {
                        if (i > 1)
                        {
                            RankCarLabels[i].text = i18n.GetString(95);
                        }
                        else
                        {
                            RankCarLabels[i].text = Utils.ConvertTime2String(rankings[i].Time);
                        }
                    }
                    else if (LevelInfoManager.GetSelectedLevelInfo().ModeInfo.ModeType == 1)
                    {
                        if (!rankings[i].IsFinished || rankings[i].Time > LevelInfoManager.GetSelectedLevelInfo().starTimes[2])
                        {
                            RankCarLabels[i].text = i18n.GetString(96);
                        }
                        else
                        {
                            RankCarLabels[i].text = Utils.ConvertTime2String(rankings[i].Time);
                        }
                    }
                    else
                    {
                        RankCarLabels[i].text = Utils.ConvertTime2String(rankings[i].Time);
                    }
                }
            }
            else
            {
                RankGroups[i].SetActive(false);
            }
        }
        // Must follow the best-time block, since it reuses BestTimeLabel's text.
        PlayerLevelLabel.text = string.Format(i18n.GetString(103), rank, BestTimeLabel.text);
        // The reveal starts only now, with _lineResult, _stupid and every label set.
        AnimationResult();
    }
    /// <summary>
    /// Schedules the star clip once per entry of times, in seconds, only while the sound switch is
    /// on; {0.5, 1.5} plays it twice.
    /// </summary>
    public void PlaySoundWin(float[] times)
    {
        if (GameSettings.soundSwitch == (int)GameSettings.SwitchEnum.ON)
        {
            foreach (float time in times)
            {
                Invoke("PlaySoundWinInvoke", time);
            }
        }
    }
    protected void PlaySoundWinInvoke()
    {
        // Each play adds a new AudioSource to this object and starts it; nothing here removes the
        // sources afterwards.
        AudioSource source = gameObject.AddComponent<AudioSource>();
        source.clip = StarPlaySang;
        source.playOnAwake = false;
        source.Play();
    }
}
