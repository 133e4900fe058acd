/// <summary>
/// 军衔（成就）信息：达到 Target 枚奖牌即获得
/// </summary>
public class ArchiveInfo
{
    private int _nameId;
    private string _imageName;
    private int _target;
    private string _spriteName;
    private string _nameSpriteName;

    public ArchiveInfo(int nameId, string imageName, int target, string spriteName, string nameSpriteName)
    {
        _nameId = nameId;
        _imageName = imageName;
        _target = target;
        _spriteName = spriteName;
        _nameSpriteName = nameSpriteName;
    }

    /// <summary>
    /// The reward shown on reaching the rank: the table gives the ranks none.
    /// </summary>
    public int Money
    {
        get { return 0; }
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
    /// The image of the rank's name.
    /// </summary>
    public string ArchiveNameSprite
    {
        get { return _nameSpriteName; }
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
