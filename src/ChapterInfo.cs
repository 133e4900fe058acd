using System.Collections.Generic;

/// <summary>
/// 章节信息
/// </summary>
public class ChapterInfo
{
    private int _chapter;
    private List<LevelInfo> _levels = new List<LevelInfo>();

    public ChapterInfo(int chapter)
    {
        _chapter = chapter;
    }

    public int chapter
    {
        get { return _chapter; }
    }

    public List<LevelInfo> levels
    {
        get { return _levels; }
    }
}
