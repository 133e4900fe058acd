/*
 * Static entry points for the tutorial flags kept in GameSettings. Each NeedShow method tells
 * whether a guide should appear and treats a flag value of -1 as not yet finished. Each Finish
 * method hands the change to GameSettings. The simple sub-guide checks that read settings also
 * require guideFinishedSimple == -1, so any other value of that master flag suppresses them all at
 * once. Guide one reads its own three flags instead. FinishGuideThree and FinishGuideSimple also
 * complete the overall guide_base task.
 */
using UnityEngine;

public class GuideConstant
{
    public enum DirectionEnum
    {
        NONE = 0,
        LEFT,
        TOP,
        RIGHT,
        BOTTOM,
        TOP_LEFT,
        TOP_RIGHT,
        BOTTOM_LEFT,
        BOTTOM_RIGHT,
    }

    /// <summary>
    /// Only show main guide while loading first time.
    /// </summary>
    public static bool NeedShowGuideOne()
    {
        // Finishing any one of the three guides hides guide one. Example: guideFinishedTwo = 1
        // with the other two at -1 gives false.
        return GameSettings.guideFinishedOne == -1 &&
            GameSettings.guideFinishedTwo == -1 &&
            GameSettings.guideFinishedThree == -1;
    }
    /// <summary>
    /// Finish guide 01 when guide completed.
    /// </summary>
    public static void FinishGuideOne()
    {
        // Also reached from AbstractGuide.SkipOne.
        GameSettings.FinishGuideOne();
    }
    public static bool NeedShowGuideTwo()
    {
        return false;
    }
    /// <summary>
    /// 车库的引导.
    /// </summary>
    public static void FinishGuideTwo()
    {
        // Called by AbstractGuide.SkipTwo and by the last step of CarGuide.
        GameSettings.FinishGuideTwo();
    }
    public static bool NeedShowGuideThree()
    {
        return false;
    }
    public static void FinishGuideThree()
    {
        // Also completes the guide_base task, the same call that FinishGuideSimple makes; SkipTwo
        // and SkipThree reach it too.
        GameSettings.FinishGuideThree();
        TaskInfoModel.CompleteTask(TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.equal.ToString(), TaskInfo.TypeEnum.guide_base.ToString());
    }
    public static bool NeedShowGuideSimpleResultWin()
    {
        return false;
    }
    /// <summary>
    /// 赛后第一次胜利.
    /// </summary>
    public static void FinishGuideSimpleResultWin()
    {
        GameSettings.FinishGuideSimpleResultWin();
    }
    /// <summary>
    /// 第一次进入车道的引导，用GameSettings.guideFinishedSimpleLevel来判定.
    /// </summary>
    public static bool NeedShowGuideSimpleLevel()
    {
        // Example: guideFinishedSimple = -1 and guideFinishedSimpleLevel = -1 give true. Either
        // flag at any other value gives false.
        return GameSettings.guideFinishedSimple == -1
            && GameSettings.guideFinishedSimpleLevel == -1;
    }
    public static void FinishGuideSimpleLevel()
    {
        GameSettings.FinishGuideSimpleLevel();
    }

    /// <summary>
    /// 第一次点击任意车道的引导，用GameSettings.guideFinishedSimpleLevel2来判定.
    /// </summary>
    public static bool NeedShowGuideSimpleLevel2()
    {
        // Independent of the Level flag, so finishing the first lane guide leaves this one showing
        // until its own flag changes.
        return GameSettings.guideFinishedSimple == -1
            && GameSettings.guideFinishedSimpleLevel2 == -1;
    }
    public static void FinishGuideSimpleLevel2()
    {
        GameSettings.FinishGuideSimpleLevel2();
    }
    /// <summary>
    /// 第一次进入车道的界面，用GameSettings.guideFinishedSimpleEntry来判定.
    /// </summary>
    public static bool NeedShowGuideSimpleEntry()
    {
        // Entry and Entry2 read separate flags, so each shows until its own flag is finished.
        return GameSettings.guideFinishedSimple == -1
            && GameSettings.guideFinishedSimpleEntry == -1;
    }
    /// <summary>
    /// 完成车道的界面引导
    /// </summary>
    public static void FinishGuideSimpleEntry()
    {
        GameSettings.FinishGuideSimpleEntry();
    }
    /// <summary>
    /// 第一次进入车道的界面，用GameSettings.guideFinishedSimpleEntry2来判定.
    /// </summary>
    public static bool NeedShowGuideSimpleEntry2()
    {
        return GameSettings.guideFinishedSimple == -1
            && GameSettings.guideFinishedSimpleEntry2 == -1;
    }
    /// <summary>
    /// 完成车道的界面引导
    /// </summary>
    public static void FinishGuideSimpleEntry2()
    {
        GameSettings.FinishGuideSimpleEntry2();
    }
    /// <summary>
    /// 第一次进入稀有车道的界面，用GameSettings.guideFinishedSimplePreciousEntry来判定.
    /// </summary>
    public static bool NeedShowGuideSimplePreciousEntry()
    {
        // PreciousEntry and Precious are separate flags, and each is checked together with the
        // master flag.
        return GameSettings.guideFinishedSimple == -1
            && GameSettings.guideFinishedSimplePreciousEntry == -1;
    }
    public static void FinishGuideSimplePreciousEntry()
    {
        GameSettings.FinishGuideSimplePreciousEntry();
    }
    /// <summary>
    /// 第一次在稀有车道点击车的引导，用GameSettings.guideFinishedSimplePrecious来判定.
    /// </summary>
    public static bool NeedShowGuideSimplePrecious()
    {
        return GameSettings.guideFinishedSimple == -1
            && GameSettings.guideFinishedSimplePrecious == -1;
    }
    public static void FinishGuideSimplePrecious()
    {
        GameSettings.FinishGuideSimplePrecious();
    }
    public static bool NeedShowGuideSimpleSoloEntry()
    {
        // SoloEntry and SoloEntry2 follow the same pattern: the master flag and their own flag
        // must both still be -1.
        return GameSettings.guideFinishedSimple == -1
            && GameSettings.guideFinishedSimpleSoloEntry == -1;
    }
    public static void FinishGuideSimpleSoloEntry()
    {
        GameSettings.FinishGuideSimpleSoloEntry();
    }
    public static bool NeedShowGuideSimpleSoloEntry2()
    {
        return GameSettings.guideFinishedSimple == -1
            && GameSettings.guideFinishedSimpleSoloEntry2 == -1;
    }
    public static void FinishGuideSimpleSoloEntry2()
    {
        GameSettings.FinishGuideSimpleSoloEntry2();
    }
    /// <summary>
    /// 车库第一次的引导，用GameSettings.guideFinishedSimpleCar来判定.
    /// </summary>
    public static bool NeedShowGuideSimpleCar()
    {
        // Car and SoloCar read different flags, so finishing one garage guide leaves the other
        // pending.
        return GameSettings.guideFinishedSimple == -1
            && GameSettings.guideFinishedSimpleCar == -1;
    }
    /// <summary>
    /// 车库第一次的引导
    /// </summary>
    public static void FinishGuideSimpleCar()
    {
        GameSettings.FinishGuideSimpleCar();
    }
    /// <summary>
    /// 独狼车库第一次的引导，用GameSettings.guideFinishedSimpleSoloCar来判定.
    /// </summary>
    public static bool NeedShowGuideSimpleSoloCar()
    {
        return GameSettings.guideFinishedSimple == -1
            && GameSettings.guideFinishedSimpleSoloCar == -1;
    }
    public static void FinishGuideSimpleSoloCar()
    {
        GameSettings.FinishGuideSimpleSoloCar();
    }
    /// <summary>
    /// 第一次赛后的引导，用GameSettings.guideFinishedSimpleResult来判定.
    /// </summary>
    public static bool NeedShowGuideSimpleResult()
    {
        // Result, Result2, SoloResult and SoloResult2 each read their own flag, so the four result
        // guides are finished one by one.
        return GameSettings.guideFinishedSimple == -1
            && GameSettings.guideFinishedSimpleResult == -1;
    }
    public static void FinishGuideSimpleResult()
    {
        GameSettings.FinishGuideSimpleResult();
    }
    public static bool NeedShowGuideSimpleResult2()
    {
        return GameSettings.guideFinishedSimple == -1
            && GameSettings.guideFinishedSimpleResult2 == -1;
    }
    public static void FinishGuideSimpleResult2()
    {
        GameSettings.FinishGuideSimpleResult2();
    }
    /// <summary>
    /// 第一次赛后的引导，用GameSettings.guideFinishedSimpleSoloResult来判定.
    /// </summary>
    public static bool NeedShowGuideSimpleSoloResult()
    {
        return GameSettings.guideFinishedSimple == -1
            && GameSettings.guideFinishedSimpleSoloResult == -1;
    }
    public static void FinishGuideSimpleSoloResult()
    {
        GameSettings.FinishGuideSimpleSoloResult();
    }
    public static bool NeedShowGuideSimpleSoloResult2()
    {
        return GameSettings.guideFinishedSimple == -1
            && GameSettings.guideFinishedSimpleSoloResult2 == -1;
    }
    public static void FinishGuideSimpleSoloResult2()
    {
        GameSettings.FinishGuideSimpleSoloResult2();
    }

    /// <summary>
    /// 第一次抽碎片的引导，用GameSettings.guideFinishedFragment来判定.
    /// </summary>
    public static bool NeedShowGuideFragment()
    {
        // The fragment guide is also tied to the simple master flag.
        return GameSettings.guideFinishedSimple == -1 &&
            GameSettings.guideFinishedFragment == -1;
    }
    public static void FinishGuideFragment()
    {
        GameSettings.FinishGuideFragment();
    }
    /// <summary>
    /// 第一次进入单机赏金的引导，用GameSettings.guideFinishedSimpleSolo来判定.
    /// </summary>
    public static bool NeedShowGuideSimpleSolo()
    {
        // Example: guideFinishedSimpleSolo = -1 while guideFinishedSimple is 1 gives false.
        return GameSettings.guideFinishedSimple == -1 &&
            GameSettings.guideFinishedSimpleSolo == -1;
    }
    public static void FinishGuideSimpleSolo()
    {
        GameSettings.FinishGuideSimpleSolo();
    }
    /// <summary>
    /// 第一次点击单机赏金车道的引导，用GameSettings.guideFinishedSimpleSolo2来判定.
    /// </summary>
    public static bool NeedShowGuideSimpleSolo2()
    {
        return GameSettings.guideFinishedSimple == -1 &&
            GameSettings.guideFinishedSimpleSolo2 == -1;
    }
    public static void FinishGuideSimpleSolo2()
    {
        GameSettings.FinishGuideSimpleSolo2();
    }
    /// <summary>
    /// 第一次进入配装的引导，用GameSettings.guideFinishedSimpleCarEquip来判定.
    /// </summary>
    public static bool NeedShowGuideSimpleCarEquip()
    {
        return GameSettings.guideFinishedSimple == -1
            && GameSettings.guideFinishedSimpleCarEquip == -1;
    }
    public static void FinishGuideSimpleCarEquip()
    {
        GameSettings.FinishGuideSimpleCarEquip();
    }
    /// <summary>
    /// 主界面的引导，用GameSettings.guideFinishedSimpleMain来判定.
    /// </summary>
    public static bool NeedShowGuideSimpleMain()
    {
        // Extra condition: isFirstGame must be exactly 1, so both guide flags at -1 with
        // isFirstGame = 0 give false.
        return GameSettings.guideFinishedSimple == -1
            && GameSettings.guideFinishedSimpleMain == -1 && GameSettings.isFirstGame == 1;
    }
    /// <summary>
    /// Finishing the main guide also finishes the whole simple-guide flow, which sets guideFinishedSimple and hides
    /// every other simple guide.
    /// </summary>
    public static void FinishGuideSimpleMain()
    {
        // Sets the main flag first, then runs FinishGuideSimple, which also completes the
        // guide_base task.
        GameSettings.FinishGuideSimpleMain();
        FinishGuideSimple();
    }

    public static bool NeedShowGuideSimple()
    {
        // The master check ignores every sub-guide flag.
        return GameSettings.guideFinishedSimple == -1;
    }
    public static void FinishGuideSimple()
    {
        GameSettings.FinishGuideSimple();
        // Same task completion as FinishGuideThree, so either path marks the guide_base task done.
        TaskInfoModel.CompleteTask(TaskInfo.ScopeEnum.overall.ToString(), TaskInfo.ConditionEnum.equal.ToString(), TaskInfo.TypeEnum.guide_base.ToString());
    }
    /// <summary>
    /// True only when guideFinishedSimple == 1. Another value that is not -1 makes both this and
    /// NeedShowGuideSimple false.
    /// </summary>
    public static bool GuideDone
    {
        get { return GameSettings.guideFinishedSimple == 1; }
    }
}
