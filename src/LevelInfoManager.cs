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
        foreach (ChapterInfo chapter in ChapterInfoData.statusChapters)
        {
            chapter.levels.Clear();
        }
        chapters[LevelInfoData.EXAM_CHAPTER] = ChapterInfoData.statusChapters[LevelInfoData.EXAM_CHAPTER];
        foreach (LevelInfo level in LevelInfoData.levelDatas)
        {
            if (!chapters.ContainsKey(level.chapter))
            {
                chapters[level.chapter] = ChapterInfoData.statusChapters[level.chapter];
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

    /// <summary>
    /// Opens the level after the chapter's furthest open one; after the chapter's last level, the
    /// first level of the next chapter.
    /// </summary>
    public static void UnlockNextLevel(int chapter)
    {
        ChapterInfo current = ChapterInfoData.statusChapters[chapter];
        int next = current.ProgressLevel + 1;
        if (next < current.levels.Count)
        {
            GameSettings.UnlockLevel(current.levels[next]);
        }
        else if (chapter + 1 < LevelInfoData.EXAM_CHAPTER && ChapterInfoData.statusChapters[chapter + 1].levels.Count > 0)
        {
            GameSettings.UnlockLevel(ChapterInfoData.statusChapters[chapter + 1].levels[0]);
        }
    }

    public static ChapterInfo GetExamChapter()
    {
        return chapters[LevelInfoData.EXAM_CHAPTER];
    }
}
