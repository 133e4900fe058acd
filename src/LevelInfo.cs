/// <summary>
/// 关卡信息
/// </summary>
public class LevelInfo
{
    private int _levelId;

    public LevelInfo(int levelId)
    {
        _levelId = levelId;
    }

    /// <summary>
    /// 关卡Id；每 6 关为一章
    /// </summary>
    public int levelId
    {
        get { return _levelId; }
    }

    public int chapter
    {
        get { return _levelId / LevelInfoData.LEVELS_PER_CHAPTER; }
    }
}
