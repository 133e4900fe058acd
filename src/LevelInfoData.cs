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

    public static readonly ModeInfo MODE_RANK = new ModeInfo(0, 245, 246);

    /// <summary>
    /// A level runs two laps of its track, so its length is twice the track's distance.
    /// </summary>
    public static readonly LevelInfo[] levelDatas = new LevelInfo[]
    {
        new LevelInfo(0, TrackInfoData.Track1, MODE_RANK, false, 3580, 10, 500, 5, 5, new int[] { 300, 200, 100 }, new int[] { 3, 2, 1 }, new float[] { 0f, 0f, 0f }, false),
        new LevelInfo(1, TrackInfoData.Track2, MODE_RANK, false, 4416, 10, 600, 5, 6, new int[] { 360, 240, 120 }, new int[] { 4, 2, 1 }, new float[] { 0f, 0f, 0f }, false),
    };
}
