/// <summary>
/// 关卡信息
/// </summary>
public class LevelInfo
{
    private int _levelId;
    private int _track;
    private ModeInfo _mode;
    private bool _isBoss;
    private int _targetLength;
    private int _unlockingReward;
    private int _firstPassGoldReward;
    private int _firstPassDiamondReward;
    private int _firstPassExpReward;
    private int[] _starReward;
    private int[] _starExpReward;
    private float[] _starTimes;
    private bool _isGuideLevel;

    /// <summary>
    /// The three star arrays hold the goals of three, two and one stars in that order (the rank-1 goal first).
    /// </summary>
    public LevelInfo(int levelId, int track, ModeInfo mode, bool isBoss, int targetLength, int unlockingReward, int firstPassGoldReward, int firstPassDiamondReward, int firstPassExpReward, int[] starReward, int[] starExpReward, float[] starTimes, bool isGuideLevel)
    {
        _levelId = levelId;
        _track = track;
        _mode = mode;
        _isBoss = isBoss;
        _targetLength = targetLength;
        _unlockingReward = unlockingReward;
        _firstPassGoldReward = firstPassGoldReward;
        _firstPassDiamondReward = firstPassDiamondReward;
        _firstPassExpReward = firstPassExpReward;
        _starReward = starReward;
        _starExpReward = starExpReward;
        _starTimes = starTimes;
        _isGuideLevel = isGuideLevel;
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

    public TrackInfo TrackInfo
    {
        get { return TrackInfoData.TRACK_INFO_ARRAY[_track]; }
    }

    public ModeInfo ModeInfo
    {
        get { return _mode; }
    }

    public bool IsBoss
    {
        get { return _isBoss; }
    }

    /// <summary>
    /// 比赛距离（米）
    /// </summary>
    public int TargetLength
    {
        get { return _targetLength; }
    }

    public int UnlockingReward
    {
        get { return _unlockingReward; }
    }

    public int FirstPassGoldReward
    {
        get { return _firstPassGoldReward; }
    }

    public int FirstPassDiamondReward
    {
        get { return _firstPassDiamondReward; }
    }

    public int FirstPassExpReward
    {
        get { return _firstPassExpReward; }
    }

    public int[] StarReward
    {
        get { return _starReward; }
    }

    public int[] StarExpReward
    {
        get { return _starExpReward; }
    }

    /// <summary>
    /// 计时模式下每颗星的限时（秒）
    /// </summary>
    public float[] starTimes
    {
        get { return _starTimes; }
    }

    public bool IsGuideLevel
    {
        get { return _isGuideLevel; }
    }

    /// <summary>
    /// Whether the level has been passed once, as GameSettings keeps it.
    /// </summary>
    public bool starAchieved
    {
        get { return GameSettings.GetLevelFirstPass(_levelId) == 1; }
        set { GameSettings.SetLevelFirstPass(_levelId, value); }
    }

    /// <summary>
    /// The level's best time, as GameSettings keeps the record.
    /// </summary>
    public float Grade
    {
        get { return GameSettings.GetLevelRecord(_levelId); }
        set { GameSettings.SetLevelRecord(_levelId, value); }
    }

    public bool IsUnlock
    {
        get { return !GameSettings.GetLevelLocked(this, null, false); }
        set { GameSettings.SetLevelLocked(this, !value); }
    }

    public ChapterInfo localMember
    {
        get { return ChapterInfoData.statusChapters[chapter]; }
    }

    /// <summary>
    /// Counts a lost race on the level with the saved data.
    /// </summary>
    public void Fail()
    {
        string key = "level_fail_count_" + _levelId;
        UnityEngine.PlayerPrefs.SetInt(key, UnityEngine.PlayerPrefs.GetInt(key, 0) + 1);
    }
}

/// <summary>
/// 赛区类型: what the loss advice offers next, a car of the territory's class (Upgrade) or the next
/// car of the table.
/// </summary>
public enum Territory
{
    Bottom,
    Institute,
    Large,
    Upgrade
}

/// <summary>
/// 比赛模式: ModeType 1 sets the star goals by time, 0 and 2 by rank; 2 has two goals only.
/// </summary>
public class ModeInfo
{
    private int _modeType;
    private int _name;
    private int _description;

    public ModeInfo(int modeType, int name, int description)
    {
        _modeType = modeType;
        _name = name;
        _description = description;
    }

    public int ModeType
    {
        get { return _modeType; }
    }

    public string Name
    {
        get { return i18n.GetString(_name); }
    }

    public string Description
    {
        get { return i18n.GetString(_description); }
    }
}
