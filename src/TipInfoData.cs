public class TipInfo
{
    private int id;
    
    /// <summary>
    /// Stores the id given; refID reads and writes the same field.
    /// </summary>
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
    /// Holds no entries, so any lookup by index finds nothing.
    /// </summary>
    public static readonly TipInfo[] mData=new TipInfo[]{
       
        
    };
}
