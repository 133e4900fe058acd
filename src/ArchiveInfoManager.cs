/// <summary>
/// 军衔管理类
/// </summary>
public class ArchiveInfoManager
{
    /// <summary>
    /// 玩家奖牌总数
    /// </summary>
    public static int sTotalUserMedal;

    private static int currentIndex;

    /// <summary>
    /// Takes the medal total from the settings; the current rank is the last whose target it reaches.
    /// </summary>
    public static void Init()
    {
        sTotalUserMedal = GameSettings.countMedal;
        currentIndex = 0;
        for (int i = 0; i < ArchiveInfoData.ArchiveInfoArray.Length; i++)
        {
            if (ArchiveInfoData.ArchiveInfoArray[i].Target <= sTotalUserMedal)
            {
                currentIndex = i;
            }
        }
    }

    /// <summary>
    /// Points earned in a race count toward the rank as medals do; the rank is taken again.
    /// </summary>
    public static void AddSkillPoint(int points)
    {
        GameSettings.AddCountMedal(points);
        Init();
    }

    public static ArchiveInfo GetCurrentArchivement()
    {
        return ArchiveInfoData.ArchiveInfoArray[currentIndex];
    }
}
