/// <summary>
/// 比赛登记: one racer's result at the end of a race, as the result screens read it.
/// </summary>
public class RaceRegister
{
    public class LapInfo
    {
        public int Number;
        public int Rank;
        public float Time;
    }

    public class CarModel
    {
        public string IconName;
    }

    public class CarRecord
    {
        public int ID;
        public string Name;
        public CarModel Model;
        public int UpgradeLevel;
        public int[] Upgrades;
    }

    /// <summary>
    /// The racer. The result rows read the same values under other names: ࡲ and isPlayer for
    /// IsPlayer, ࠄ for PlayerName, ࡶ for Tag and ࢊ for the car's icon.
    /// </summary>
    public class RacerInfo
    {
        public bool IsPlayer;
        public string PlayerName;
        public string Tag;
        public int CarIndex;
        public CarRecord CarData;

        public bool isPlayer { get { return IsPlayer; } }
        public bool ࡲ { get { return IsPlayer; } }
        public string ࠄ { get { return PlayerName; } }
        public string ࡶ { get { return Tag; } }
        public string ࢊ { get { return "Icon" + CarData.Model.IconName; } }
    }

    public RacerInfo Data;
    public LapInfo[] Laps;
    public float Time;
    public bool IsFinished;
    // The coins the racer picked up on the track.
    public int Coins;

    public RacerInfo drk { get { return Data; } }
    public RacerInfo orderInfo { get { return Data; } }
}
