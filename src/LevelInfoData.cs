/// <summary>
/// 关卡数据表
/// </summary>
public class LevelInfoData
{
    public const int LEVELS_PER_CHAPTER = 6;

    /// <summary>
    /// 考试章节编号
    /// </summary>
    public const int EXAM_CHAPTER = 9;

    public static readonly LevelInfo[] levelDatas = new LevelInfo[]
    {
        new LevelInfo(0),
    };
}
