/// <summary>
/// 章节数据表: the chapters by order, up to the exam chapter; LevelInfoManager puts the levels in them.
/// </summary>
public class ChapterInfoData
{
    public static readonly ChapterInfo[] statusChapters = new ChapterInfo[]
    {
        new ChapterInfo(0), new ChapterInfo(1), new ChapterInfo(2), new ChapterInfo(3), new ChapterInfo(4),
        new ChapterInfo(5), new ChapterInfo(6), new ChapterInfo(7), new ChapterInfo(8), new ChapterInfo(LevelInfoData.EXAM_CHAPTER),
    };
}
