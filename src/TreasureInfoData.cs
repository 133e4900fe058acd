/*
 * Features: 宝箱/掉落宝箱数据结构
 * Class: TreausreInfo
 * Functions: treasureID
 *            soundEffectID
 *            treasureType
 *            treasureAmount
 *            weights                          
 */


public class TreasureInfo
{
    /// <summary>
    /// Identifier of the group this entry belongs to. Every entry in one group of TreasureInfoArray
    /// carries the same value, and TreasureInfoModel matches a group only by the id of its first
    /// entry.
    /// </summary>
    private string treasureID;
    /// <summary>
    /// Holds -1 when the constructor received null in place of a sound id.
    /// </summary>
    private int soundEffectID;
    /// <summary>
    /// The reward kind as a plain string; the table uses coin, diamond, n2o, dash, magnet and gas.
    /// </summary>
    private string treasureType;
    /// <summary>
    /// How many units of treasureType this entry grants, for example 500 coins or 1 diamond.
    /// </summary>
    private int treasureAmount;
    /// <summary>
    /// Relative chance of this entry inside its group; TreasureInfoModel.GetTreasureInfo draws
    /// entries in proportion to it.
    /// </summary>
    private int weights;

    /// <summary>
    /// The sound id is nullable so that table rows can pass null instead of a number; the other
    /// arguments are stored exactly as given.
    /// </summary>
    public TreasureInfo(string treasureId, int? soundEffectId, string treasureType, int treasureAmount, int weights)
    {
        treasureID = treasureId;
        // Null becomes -1, so SoundEffectID is a plain int rather than a nullable one.
        this.soundEffectID = soundEffectId ?? -1;
        this.treasureType = treasureType;
        this.treasureAmount = treasureAmount;
        this.weights = weights;
    }

    /// <summary>
    /// Every property has a public setter, and the table entries are shared static objects. A write
    /// through any of them changes that entry for all later lookups and draws.
    /// </summary>
    public string TreasureID
    {
        get { return treasureID; }
        set { treasureID = value; }
    }

    /// <summary>
    /// The table sets 172 for T_D_1 up to 176 for T_D_5, one id per tier; entries in all other
    /// groups read back -1.
    /// </summary>
    public int SoundEffectID
    {
        get { return soundEffectID; }
        set { soundEffectID = value; }
    }

    /// <summary>
    /// Single-theme groups pair a main type with a minor one. T_1_COIN, for instance, gives coin at
    /// weights 60 and 20 and n2o at 20.
    /// </summary>
    public string TreasureType
    {
        get { return treasureType; }
        set { treasureType = value; }
    }

    /// <summary>
    /// The same type can appear more than once in a group with different amounts, and each is a
    /// separate outcome of a draw. For example, T_1 has coin entries of 500, 1000 and 1500 at
    /// weights 39, 15 and 10, plus 250 at 10.
    /// </summary>
    public int TreasureAmount
    {
        get { return treasureAmount; }
        set { treasureAmount = value; }
    }

    /// <summary>
    /// Changing a weight also changes the group's total, which the table keeps at exactly 100 for
    /// every non-empty group.
    /// </summary>
    public int Weights
    {
        get { return weights; }
        set { weights = value; }
    }
}

/// <summary>
/// A static lookup table of treasure groups. All data lives in the static array, so no instance is
/// needed to read it.
/// </summary>
public class TreasureInfoData
{
    public TreasureInfoData() { }

    /// <summary>
    /// Twenty-three groups, each an array of entries sharing one TreasureID: T_1 to T_5, six
    /// single-theme T_1_ groups, T_SP_1 to T_SP_3, T_D_1 to T_D_5, one empty group, then T_PK_1 to
    /// T_PK_3. Every non-empty group's weights sum to 100, so each weight reads as a percentage. In
    /// T_1, 39 + 15 + 10 + 1 + 10 + 10 + 5 + 10 = 100, which makes its diamond a 1-in-100 draw.
    /// Tiers keep the same weights and scale the amounts: T_PK_1 coins of 100, 300 and 600 become
    /// 200, 600 and 1200 in T_PK_2.
    /// </summary>
    public static readonly TreasureInfo[][] TreasureInfoArray = new TreasureInfo[][]{
        new TreasureInfo[]{
            new TreasureInfo("T_1", null, "coin", 500, 39),
            new TreasureInfo("T_1", null, "coin", 1000, 15),
            new TreasureInfo("T_1", null, "coin", 1500, 10),
            new TreasureInfo("T_1", null, "diamond", 1, 1),
            new TreasureInfo("T_1", null, "coin", 250, 10),
            new TreasureInfo("T_1", null, "n2o", 1, 10),
            new TreasureInfo("T_1", null, "dash", 1, 5),
            new TreasureInfo("T_1", null, "magnet", 1, 10)     
        },
        new TreasureInfo[]{
            new TreasureInfo("T_2", null, "coin", 1000, 39),
            new TreasureInfo("T_2", null, "coin", 1500, 15),
            new TreasureInfo("T_2", null, "coin", 2000, 10),
            new TreasureInfo("T_2", null, "diamond", 2, 1),
            new TreasureInfo("T_2", null, "coin", 500, 10),
            new TreasureInfo("T_2", null, "n2o", 2, 10),
            new TreasureInfo("T_2", null, "dash", 2, 5),
            new TreasureInfo("T_2", null, "magnet", 2, 10)     
        },
        new TreasureInfo[]{
            new TreasureInfo("T_3", null, "coin", 1500, 39),
            new TreasureInfo("T_3", null, "coin", 2000, 15),
            new TreasureInfo("T_3", null, "coin", 2500, 10),
            new TreasureInfo("T_3", null, "diamond", 4, 1),
            new TreasureInfo("T_3", null, "coin", 750, 10),
            new TreasureInfo("T_3", null, "n2o", 4, 10),
            new TreasureInfo("T_3", null, "dash", 4, 5),
            new TreasureInfo("T_3", null, "magnet", 4, 10)     
        },
        new TreasureInfo[]{
            new TreasureInfo("T_4", null, "coin", 2000, 39),
            new TreasureInfo("T_4", null, "coin", 2500, 15),
            new TreasureInfo("T_4", null, "coin", 3000, 10),
            new TreasureInfo("T_4", null, "diamond", 8, 1),
            new TreasureInfo("T_4", null, "coin", 1000, 10),
            new TreasureInfo("T_4", null, "n2o", 8, 10),
            new TreasureInfo("T_4", null, "dash", 8, 5),
            new TreasureInfo("T_4", null, "magnet", 8, 10)     
        },
        new TreasureInfo[]{
            new TreasureInfo("T_5", null, "coin", 2500, 39),
            new TreasureInfo("T_5", null, "coin", 3000, 15),
            new TreasureInfo("T_5", null, "coin", 3500, 10),
            new TreasureInfo("T_5", null, "diamond", 10, 1),
            new TreasureInfo("T_5", null, "coin", 1250, 10),
            new TreasureInfo("T_5", null, "n2o", 10, 10),
            new TreasureInfo("T_5", null, "dash", 10, 5),
            new TreasureInfo("T_5", null, "magnet", 10, 10)     
        },
        new TreasureInfo[]{
            new TreasureInfo("T_1_COIN", null, "coin", 2000, 60),
            new TreasureInfo("T_1_COIN", null, "coin", 1000, 20),
            new TreasureInfo("T_1_COIN", null, "n2o", 1, 20)     
        },
        new TreasureInfo[]{
            new TreasureInfo("T_1_DIAMOND", null, "diamond", 1, 60),
            new TreasureInfo("T_1_DIAMOND", null, "diamond", 2, 10),
            new TreasureInfo("T_1_DIAMOND", null, "dash", 1, 30)     
        },
        new TreasureInfo[]{
            new TreasureInfo("T_1_GAS", null, "gas", 3, 60),
            new TreasureInfo("T_1_GAS", null, "gas", 1, 20),
            new TreasureInfo("T_1_GAS", null, "magnet", 1, 20)     
        },
        new TreasureInfo[]{
            new TreasureInfo("T_1_N2O", null, "n2o", 2, 60),
            new TreasureInfo("T_1_N2O", null, "n2o", 3, 15),
            new TreasureInfo("T_1_N2O", null, "coin", 1000, 25)     
        },
        new TreasureInfo[]{
            new TreasureInfo("T_1_DASH", null, "dash", 1, 60),
            new TreasureInfo("T_1_DASH", null, "dash", 2, 20),
            new TreasureInfo("T_1_DASH", null, "diamond", 1, 20)     
        },
        new TreasureInfo[]{
            new TreasureInfo("T_1_MAGNET", null, "magnet", 2, 60),
            new TreasureInfo("T_1_MAGNET", null, "magnet", 3, 10),
            new TreasureInfo("T_1_MAGNET", null, "coin", 1000, 30)     
        },
        new TreasureInfo[]{
            new TreasureInfo("T_SP_1", null, "n2o", 3, 40),
            new TreasureInfo("T_SP_1", null, "dash", 3, 20),
            new TreasureInfo("T_SP_1", null, "magnet", 3, 40)
        },
        new TreasureInfo[]{
            new TreasureInfo("T_SP_2", null, "n2o", 6, 40),
            new TreasureInfo("T_SP_2", null, "dash", 6, 20),
            new TreasureInfo("T_SP_2", null, "magnet", 6, 40)
        },
        new TreasureInfo[]{
            new TreasureInfo("T_SP_3", null, "n2o", 9, 40),
            new TreasureInfo("T_SP_3", null, "dash", 9, 20),
            new TreasureInfo("T_SP_3", null, "magnet", 9, 40)
        },
        new TreasureInfo[]{
            new TreasureInfo("T_D_1", 172, "coin", 2200, 25),
            new TreasureInfo("T_D_1", 172, "coin", 4000, 20),
            new TreasureInfo("T_D_1", 172, "diamond", 2, 10),
            new TreasureInfo("T_D_1", 172, "diamond", 6, 5),
            new TreasureInfo("T_D_1", 172, "diamond", 4, 10),
            new TreasureInfo("T_D_1", 172, "n2o", 4, 10),
            new TreasureInfo("T_D_1", 172, "dash", 2, 10),
            new TreasureInfo("T_D_1", 172, "magnet", 4, 10)     
        },
        new TreasureInfo[]{
            new TreasureInfo("T_D_2", 173, "coin", 4400, 20),
            new TreasureInfo("T_D_2", 173, "coin", 6000, 20),
            new TreasureInfo("T_D_2", 173, "diamond", 4, 15),
            new TreasureInfo("T_D_2", 173, "diamond", 12, 5),
            new TreasureInfo("T_D_2", 173, "diamond", 6, 10),
            new TreasureInfo("T_D_2", 173, "n2o", 8, 10),
            new TreasureInfo("T_D_2", 173, "dash", 4, 10),
            new TreasureInfo("T_D_2", 173, "magnet", 8, 10)     
        },
        new TreasureInfo[]{
            new TreasureInfo("T_D_3", 174, "coin", 6600, 5),
            new TreasureInfo("T_D_3", 174, "coin", 8000, 15),
            new TreasureInfo("T_D_3", 174, "diamond", 6, 18),
            new TreasureInfo("T_D_3", 174, "diamond", 18, 2),
            new TreasureInfo("T_D_3", 174, "diamond", 8, 15),
            new TreasureInfo("T_D_3", 174, "n2o", 12, 15),
            new TreasureInfo("T_D_3", 174, "dash", 6, 15),
            new TreasureInfo("T_D_3", 174, "magnet", 12, 15)     
        },
        new TreasureInfo[]{
            new TreasureInfo("T_D_4", 175, "coin", 8800, 10),
            new TreasureInfo("T_D_4", 175, "coin", 10000, 7),
            new TreasureInfo("T_D_4", 175, "diamond", 8, 20),
            new TreasureInfo("T_D_4", 175, "diamond", 24, 3),
            new TreasureInfo("T_D_4", 175, "diamond", 10, 15),
            new TreasureInfo("T_D_4", 175, "n2o", 16, 15),
            new TreasureInfo("T_D_4", 175, "dash", 8, 15),
            new TreasureInfo("T_D_4", 175, "magnet", 16, 15)     
        },
        new TreasureInfo[]{
            new TreasureInfo("T_D_5", 176, "coin", 11000, 14),
            new TreasureInfo("T_D_5", 176, "coin", 20000, 1),
            new TreasureInfo("T_D_5", 176, "diamond", 10, 40),
            new TreasureInfo("T_D_5", 176, "diamond", 30, 5),
            new TreasureInfo("T_D_5", 176, "diamond", 15, 10),
            new TreasureInfo("T_D_5", 176, "n2o", 20, 10),
            new TreasureInfo("T_D_5", 176, "dash", 10, 10),
            new TreasureInfo("T_D_5", 176, "magnet", 20, 10)     
        },
        new TreasureInfo[]{
        
        },
        new TreasureInfo[]{
            new TreasureInfo("T_PK_1", null, "coin", 100, 39),
            new TreasureInfo("T_PK_1", null, "coin", 300, 20),
            new TreasureInfo("T_PK_1", null, "coin", 600, 10),
            new TreasureInfo("T_PK_1", null, "diamond", 2, 1),
            new TreasureInfo("T_PK_1", null, "diamond", 1, 5),
            new TreasureInfo("T_PK_1", null, "n2o", 1, 10),
            new TreasureInfo("T_PK_1", null, "dash", 1, 5),
            new TreasureInfo("T_PK_1", null, "magnet", 1, 10)     
        },
        new TreasureInfo[]{
            new TreasureInfo("T_PK_2", null, "coin", 200, 39),
            new TreasureInfo("T_PK_2", null, "coin", 600, 20),
            new TreasureInfo("T_PK_2", null, "coin", 1200, 10),
            new TreasureInfo("T_PK_2", null, "diamond", 4, 1),
            new TreasureInfo("T_PK_2", null, "diamond", 2, 5),
            new TreasureInfo("T_PK_2", null, "n2o", 2, 10),
            new TreasureInfo("T_PK_2", null, "dash", 2, 5),
            new TreasureInfo("T_PK_2", null, "magnet", 2, 10)     
        },
        new TreasureInfo[]{
            new TreasureInfo("T_PK_3", null, "coin", 300, 39),
            new TreasureInfo("T_PK_3", null, "coin", 900, 20),
            new TreasureInfo("T_PK_3", null, "coin", 1800, 10),
            new TreasureInfo("T_PK_3", null, "diamond", 6, 1),
            new TreasureInfo("T_PK_3", null, "diamond", 3, 5),
            new TreasureInfo("T_PK_3", null, "n2o", 3, 10),
            new TreasureInfo("T_PK_3", null, "dash", 3, 5),
            new TreasureInfo("T_PK_3", null, "magnet", 3, 10)     
        }
    };
}
