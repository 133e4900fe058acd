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
    /// The racer, and the icon of the car it drives.
    /// </summary>
    public class RacerInfo
    {
        public bool IsPlayer;
        public string PlayerName;
        public string Tag;
        public int CarIndex;
        public CarRecord CarData;

        public string CarIcon { get { return "Icon" + CarData.Model.IconName; } }
    }

    public RacerInfo Data;
    public LapInfo[] Laps;
    public float Time;
    public bool IsFinished;
    // The coins the racer picked up on the track.
    public int Coins;
}
