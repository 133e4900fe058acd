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

    /// <summary>
    /// The place in the chapter of its furthest open level; -1 while none is open.
    /// </summary>
    public int ProgressLevel
    {
        get
        {
            int progress = -1;
            for (int i = 0; i < _levels.Count; i++)
            {
                if (!GameSettings.GetLevelLocked(_levels[i], null, false))
                {
                    progress = i;
                }
            }
            return progress;
        }
    }

    /// <summary>
    /// The chapter as the loading screen names it: its number, or "L" for the exam chapter.
    /// </summary>
    public string ChapterName
    {
        get { return _chapter >= LevelInfoData.EXAM_CHAPTER ? "L" : (_chapter + 1).ToString(); }
    }

    /// <summary>
    /// The table's chapters are all ordinary territories.
    /// </summary>
    public Territory Kind
    {
        get { return Territory.Bottom; }
    }

    public bool IsLocked()
    {
        return GameSettings.GetChapterLocked(this);
    }

    /// <summary>
    /// Unlocks the chapter at once and saves it; del, when given, runs after.
    /// </summary>
    public void UnlockChapterImmidietly(UIEventListener.VoidDelegate del)
    {
        GameSettings.UnlockChapter(this);
        if (null != del)
        {
            del(null);
        }
    }
}
