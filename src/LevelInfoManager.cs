using System.Collections.Generic;

/// <summary>
/// 关卡信息管理类
/// </summary>
public class LevelInfoManager
{
    private static Dictionary<int, ChapterInfo> chapters = new Dictionary<int, ChapterInfo>();

    /// <summary>
    /// Groups the level table into chapters of six levels; the exam chapter always exists.
    /// </summary>
    public static void Init()
    {
        chapters.Clear();
        chapters[LevelInfoData.EXAM_CHAPTER] = new ChapterInfo(LevelInfoData.EXAM_CHAPTER);
        foreach (LevelInfo level in LevelInfoData.levelDatas)
        {
            if (!chapters.ContainsKey(level.chapter))
            {
                chapters[level.chapter] = new ChapterInfo(level.chapter);
            }
            chapters[level.chapter].levels.Add(level);
        }
        // The first level is open from the start.
        GameSettings.UnlockLevel(LevelInfoData.levelDatas[0]);
    }

    /// <summary>
    /// The chapters of the level screen, one a page, in order; the exam chapter is not among them.
    /// </summary>
    public static List<ChapterInfo> GetLevelChapters()
    {
        List<ChapterInfo> list = new List<ChapterInfo>();
        for (int i = 0; i < LevelInfoData.EXAM_CHAPTER; i++)
        {
            if (chapters.ContainsKey(i))
            {
                list.Add(chapters[i]);
            }
        }
        return list;
    }

    /// <summary>
    /// The level last tapped: its page and its place on the page, as GameSettings keeps them.
    /// </summary>
    public static LevelInfo GetSelectedLevelInfo()
    {
        return GetLevelChapters()[GameSettings.indexLevelPage].levels[GameSettings.indexLevelItem];
    }

    public static ChapterInfo GetExamChapter()
    {
        return chapters[LevelInfoData.EXAM_CHAPTER];
    }
}
