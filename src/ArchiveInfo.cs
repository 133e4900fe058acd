/// <summary>
/// 军衔（成就）信息：达到 Target 枚奖牌即获得
/// </summary>
public class ArchiveInfo
{
    private int _nameId;
    private string _imageName;
    private int _target;
    private string _spriteName;

    private int _money;

    public ArchiveInfo(int nameId, string imageName, int target, string spriteName)
    {
        _nameId = nameId;
        _imageName = imageName;
        _target = target;
        _spriteName = spriteName;
    }

    public ArchiveInfo(int nameId, string imageName, int target, string spriteName, int money) : this(nameId, imageName, target, spriteName)
    {
        _money = money;
    }

    /// <summary>
    /// The reward shown on reaching the rank.
    /// </summary>
    public int Money
    {
        get { return _money; }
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

    public string SpriteName
    {
        get { return _spriteName; }
    }

    /// <summary>
    /// The rank's place in the table: 0 for the first rank, which no exam gives.
    /// </summary>
    public int ArchiveProgress
    {
        get { return System.Array.IndexOf(ArchiveInfoData.ArchiveInfoArray, this); }
    }

    /// <summary>
    /// Reached: the medal total comes up to the rank's target.
    /// </summary>
    public bool IsActive
    {
        get { return ArchiveInfoManager.sTotalUserMedal >= _target; }
    }

    /// <summary>
    /// An exam passed gives the rank at once: the medal total is raised to its target.
    /// </summary>
    public void ObtainByExam()
    {
        if (!IsActive)
        {
            ArchiveInfoManager.AddSkillPoint(_target - ArchiveInfoManager.sTotalUserMedal);
        }
    }
}
