/// <summary>
/// 军衔（成就）信息：达到 Target 枚奖牌即获得
/// </summary>
public class ArchiveInfo
{
    private int _nameId;
    private string _imageName;
    private int _target;

    public ArchiveInfo(int nameId, string imageName, int target)
    {
        _nameId = nameId;
        _imageName = imageName;
        _target = target;
    }

    public string Name
    {
        get { return i18n.GetString(_nameId); }
    }

    public string ImageName
    {
        get { return _imageName; }
    }

    public int Target
    {
        get { return _target; }
    }
}
