/*
 * Defines TrackInfo and TrackInfoData. TrackInfo is a read-only record of one track's ids, scene
 * name, length, and up to five coin values and five speed-up values; TrackInfoData is a static
 * table of those records. The constructor packs the separate coin, layout and speed-up arguments
 * into five-slot arrays, with 0 or null marking an unused slot.
 */
using System.Text;

/*
 * Features: 赛道信息类
 * Class: TrackInfo
 * Functions: id -> i18n control id
 *            trackSerial -> UI control code S10,S11...
 *            trackName -> i18n control id string
 *            distance -> 赛道长度
 *            modelSceneName -> 场景名称为tracks_1... 
 *            example: coins[0] == x1 coins[1] == x2 coins[2] == 3
 *            coins & treasures -> subclass of CollectibleInfo(x1,x2,x3)
 *            speedUpBoard1~5 -> 五个可以获得加速的区域
 *            长度 layout 坐标                         
 */

public class TrackInfo
{
    private int id;
    private int trackID;
    private int trackName;
    private string trackSerial;
    private string modelSceneName;
    private int distance;
    private int[] coins;
    private string[] coinLayouts;
    private int[] speedUpBoards;

    public TrackInfo(int iD, int trackID, int trackName, string trackSerial, string modelSceneName, int distance, int difficulty, int coin1, string coin1Layout, int coin2, string coin2Layout, int coin3, string coin3Layout, int coin4, string coin4Layout, int coin5, string coin5Layout, int n2OCharge, int dashCharge, int speedUp3, int speedUp4, int speedUp5)
    {
        this.id = iD;
        this.trackID = trackID;
        this.trackName = trackName;
        this.trackSerial = trackSerial;
        this.modelSceneName = modelSceneName;
        this.distance = distance;

        // Slot i holds the i-th coin argument, and tracks with fewer coin values pass 0 for the
        // rest. For example, Track1 stores {750, 1650, 0, 0, 0}.
        this.coins = new int[5];
        this.coins[0] = coin1;
        this.coins[1] = coin2;        
        this.coins[2] = coin3;
        this.coins[3] = coin4;
        this.coins[4] = coin5;

        // Layouts line up with coins by index. Filled layouts in the table use only the letters L,
        // M and R, and unused slots are null.
        this.coinLayouts = new string[5];
        this.coinLayouts[0] = coin1Layout;
        this.coinLayouts[1] = coin2Layout;
        this.coinLayouts[2] = coin3Layout;
        this.coinLayouts[3] = coin4Layout;
        this.coinLayouts[4] = coin5Layout;

        // The first two slots hold the n2OCharge and dashCharge arguments, and the last three hold
        // speedUp3 to speedUp5.
        this.speedUpBoards = new int[5];
        this.speedUpBoards[0] = n2OCharge;
        this.speedUpBoards[1] = dashCharge;
        this.speedUpBoards[2] = speedUp3;
        this.speedUpBoards[3] = speedUp4;
        this.speedUpBoards[4] = speedUp5;
    }

    public int ID
    {
        get { return this.id; }
    }

    public int TrackID
    {
        get { return this.trackID; }
    }

    public string TrackSerial
    {
        get { return this.trackSerial; }
    }

    public string TrackName
    {
        // Looks the name up through i18n on every read; the stored value is only the string id.
        get { return i18n.GetString(this.trackName); }
    }

    public string ModelSceneName
    {
        get { return this.modelSceneName; }
    }

    public int Distance
    {
        get { return distance; }
    }

    public int[] Coins
    {
        // Returns the stored array itself, not a copy, as CoinLayouts and SpeedUpBoards also do.
        // Writing into it changes this track for every later reader.
        get { return coins; }
    }

    public string[] CoinLayouts
    {
        get { return this.coinLayouts; }
    }

    public int[] SpeedUpBoards
    {
        get { return speedUpBoards; }
    }
}

public class TrackInfoData
{
    public const int Track1 = 0;
    public const int Track2 = 1;
    public const int Track3 = 2;
    public const int Track4 = 3;
    public const int Track5 = 4;
    public const int Track6 = 5;
    public const int Track7 = 6;
    public const int Track8 = 7;

    /// <summary>
    /// Seven tracks at positions 0 to 6, matching Track1 to Track7. In every row, the non-zero coin
    /// values and the non-zero speed-up values each rise in order and stay below the row's
    /// distance. For example, Track5 has coins 500, 1100, 2400 and 3075 and speed-ups 940, 1910 and
    /// 2900, all within its distance of 3910.
    /// </summary>
    public static readonly TrackInfo[] TRACK_INFO_ARRAY = new TrackInfo[]{
        new TrackInfo(Track1, 21001, 248, "S14", "track_1", 1790, 1, 750, "LMR", 1650, "LMR", 0, null, 0, null, 0, null, 500, 1100, 0, 0, 0),
        new TrackInfo(Track2, 21002, 249, "S10", "track_2", 2208, 2, 200, "LMR", 1300, "LMR", 0, null, 0, null, 0, null, 700, 1440, 0, 0, 0),
        new TrackInfo(Track3, 21003, 250, "S11", "track_3", 2362, 3, 200, "LMR", 1900, "MR", 0, null, 0, null, 0, null, 750, 1540, 0, 0, 0),
        new TrackInfo(Track4, 21004, 251, "S13", "track_4", 2388, 4, 1000, "LMR", 1800, "LR", 0, null, 0, null, 0, null, 760, 1560, 0, 0, 0),
        new TrackInfo(Track5, 21005, 252, "S16", "track_5", 3910, 5, 500, "LMR", 1100, "R", 2400, "LR", 3075, "R", 0, null, 940, 1910, 2900, 0, 0),
        new TrackInfo(Track6, 21006, 253, "S17", "track_6", 4389, 5, 900, "LR", 1800, "L", 2700, "R", 3800, "LMR", 0, null, 1060, 2150, 3260, 0, 0),
        new TrackInfo(Track7, 21007, 254, "S15", "track_7", 3458, 4, 1100, "LMR", 2540, "L", 3190, "R", 0, null, 0, null, 830, 1690, 2570, 0, 0)
    };
}
