/// <summary>
/// TipInfo wraps one integer id that refID reads and replaces; TipInfoData keeps a fixed, shared
/// array of three of them.
/// </summary>
public class TipInfo
{
    private int id;
    
    public TipInfo(int refID)
    {
        id = refID;
    }
    public int refID
    {
        get
        {
            return id;
        }
        set
        {
            id = value;
        }
    }
}
public class TipInfoData
{
    /// <summary>
    /// The loading screen's tips, as i18n ids.
    /// </summary>
    public static readonly TipInfo[] mData=new TipInfo[]{
        new TipInfo(260),
        new TipInfo(261),
        new TipInfo(262),
    };
}
