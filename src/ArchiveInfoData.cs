/// <summary>
/// 军衔数据表
/// </summary>
public class ArchiveInfoData
{
    public static readonly ArchiveInfo[] ArchiveInfoArray = new ArchiveInfo[]
    {
        new ArchiveInfo(36, "archive_01", 0, "archive_icon_01"),
    };
}
