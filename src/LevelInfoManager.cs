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
    }

    public static ChapterInfo GetExamChapter()
    {
        return chapters[LevelInfoData.EXAM_CHAPTER];
    }
}
