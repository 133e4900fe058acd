/// <summary>
/// 军衔数据表: ranks 0 to 9 (the roles' archive ids and the archive dialog's pager reach 9); a rank
/// takes the medals of as many chapters of six levels at three medals each.
/// </summary>
public class ArchiveInfoData
{
    public static readonly ArchiveInfo[] ArchiveInfoArray = new ArchiveInfo[]
    {
        new ArchiveInfo(36, "archive_01", 0, "archive_icon_01", "archive_name_01"),
        new ArchiveInfo(36, "archive_02", 18, "archive_icon_02", "archive_name_02"),
        new ArchiveInfo(36, "archive_03", 36, "archive_icon_03", "archive_name_03"),
        new ArchiveInfo(36, "archive_04", 54, "archive_icon_04", "archive_name_04"),
        new ArchiveInfo(36, "archive_05", 72, "archive_icon_05", "archive_name_05"),
        new ArchiveInfo(36, "archive_06", 90, "archive_icon_06", "archive_name_06"),
        new ArchiveInfo(36, "archive_07", 108, "archive_icon_07", "archive_name_07"),
        new ArchiveInfo(36, "archive_08", 126, "archive_icon_08", "archive_name_08"),
        new ArchiveInfo(36, "archive_09", 144, "archive_icon_09", "archive_name_09"),
        new ArchiveInfo(36, "archive_10", 162, "archive_icon_10", "archive_name_10"),
    };
}
