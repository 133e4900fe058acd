/*
 * Holds a fixed table of roles. Each role pairs i18n string ids for its name and description with
 * an index into ArchiveInfoData.ArchiveInfoArray. The integer constants in RoleInfoData match
 * positions in RoleInfoArray, so RoleInfoArray[constant] returns that role's entry.
 */
using System.Text;
/// Features: 角色信息存储
/// Class: RoleInfo
/// Functions: ID       i18n索引
///           Name     名字
///           Description    简介

public class RoleInfo
{
    private int iD;
    private int name;
    private int description;
    /// <summary>
    /// Stored from the constructor's achievementID parameter; the ArchiveInfo property uses it as
    /// an array index.
    /// </summary>
    private int archiveID;

    public RoleInfo(int iD, int name, int description, int achievementID)
    {
        this.iD = iD;
        this.name = name;
        this.description = description;
        this.archiveID = achievementID;
    }

    public int ID
    {
        get { return this.iD; }
    }

    /// <summary>
    /// Returns the raw i18n id; nameString returns the looked-up text.
    /// </summary>
    public int Name
    {
        get { return this.name; }
    }

    public string nameString
    {
        get { return i18n.GetString(this.name); }
    }

    public ArchiveInfo ArchiveInfo
    {
        // The archive entry is looked up again on every read, so archiveID must be a valid index
        // into ArchiveInfoArray.
        get { return ArchiveInfoData.ArchiveInfoArray[this.archiveID]; }
    }

    public string descriptionString
    {
        get { return i18n.GetString(this.description); }
    }
}

public class RoleInfoData
{
    public const int Clay = 0;
    public const int Birdie = 1;
    public const int Jessie = 2;
    public const int Hopper = 3;
    public const int Jonathan = 4;
    public const int Blue = 5;
    public const int Roland = 6;
    public const int Max = 7;
    public const int Draz = 8;
    public const int Claire = 9;
    public const int Ornvilla = 10;
    public const int Joyce = 11;
    public const int Minnie = 12;
    public const int Mcqueen = 13;
    public const int Misty = 14;
    public const int Mater = 15;
    public const int Commander = 16;

    /// <summary>
    /// Sixteen entries, each at the position given by its ID constant, 0 to 15. Name ids run from
    /// 24001 to 24016 and description ids from 286 to 301.
    /// </summary>
    public static readonly RoleInfo[] RoleInfoArray = new RoleInfo[]
    { 
        new RoleInfo(Clay,24001,286,9),
        new RoleInfo(Birdie,24002,287,9),
        new RoleInfo(Jessie,24003,288,9),
        new RoleInfo(Hopper,24004,289,7),
        new RoleInfo(Jonathan,24005,290,7),
        new RoleInfo(Blue,24006,291,7), 
        new RoleInfo(Roland,24007,292,7),
        new RoleInfo(Max,24008,293,6),
        new RoleInfo(Draz,24009,294,6),
        new RoleInfo(Claire,24010,295,6),
        new RoleInfo(Ornvilla,24011,296,4),
        new RoleInfo(Joyce,24012,297,4),
        new RoleInfo(Minnie,24013,298,4),
        new RoleInfo(Mcqueen,24014,299,2),
        new RoleInfo(Misty,24015,300,2),
        new RoleInfo(Mater,24016,301,2)    
    };
}
