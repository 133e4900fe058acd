/// <summary>
/// Holds a type entry's map tab index, button icon flag and localisation key for its title. The
/// title is looked up anew on each read, and tId is the entry's position in
/// TypeInfoData.typeInfoList.
/// </summary>
public class TypeInfo
{
    /// <summary>
    /// 按钮点击后的地图界面标签索引
	/// 标记View是什么类型
    /// </summary>
    private int mapTabIndex;

    /// <summary>
    /// 按钮显示的背景图标值，与BtnNormal类中的枚举类型值匹配
	/// 对应ButtonFlag，给不同的图标用的
    /// </summary>
    private int buttonFlag;
    /// <summary>
    /// 按钮Title语言包key
    /// </summary>
    private int titleKey;

    public TypeInfo(int tabIndex, int flag, int key)
    {
        this.mapTabIndex = tabIndex;
        this.buttonFlag = flag;
        this.titleKey = key;
    }

    public int MapTabIndex
    {
        get { return mapTabIndex; }
    }
    public int ButtonFlag
    {
        get { return buttonFlag; }
    }
    /// <summary>
    /// 在 typeInfoList 中的下标
    /// </summary>
    public int tId
    {
        // Linear search by reference, because Equals is not overridden; an instance that is not in
        // the list yields -1.
        get { return System.Array.IndexOf(TypeInfoData.typeInfoList, this); }
    }
    public string Title
    {
        get { return i18n.GetString(titleKey); }
    }
}
