// Stand-in for the race scene's own code, which is not among these files: the driving, the
// rivals and the laps are not rebuilt. RaceManager runs a race that the start ends with
// `race RANK SECONDS [COINS]`; it then registers every racer (the player at that rank and time
// with the coins it picked up, each rival of the scene's level config one second apart by rank),
// prints the registers and opens the result screen with them.
// CarFacotry and MaterialFactory stand for the race's caches of car models and materials; this
// race loads none, so they have nothing to release. Compiled with the game, whose types it uses.
using System;
using UnityEngine;

public class RaceManager : MonoBehaviour
{
    [Serializable]
    public class RivalConfig
    {
        public int Role;
        public int Car;
    }

    [Serializable]
    public class LevelConfig
    {
        public int LapCount;
        public RivalConfig[] Rivals;
    }

    public class RaceSession
    {
        /// <summary>Runs the race again from its start.</summary>
        public void RestartRace()
        {
            Application.LoadLevel(Constant.LoadingInfo);
        }
    }

    public static RaceManager instance;
    public static LevelConfig levelConfig;

    /// <summary>The level config, as the race scene sets it.</summary>
    public LevelConfig config;
    public RaceSession mSession = new RaceSession();

    void Awake()
    {
        instance = this;
        levelConfig = config;
    }

    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }

    /// <summary>
    /// Ends the race with the player at rank (1 is first) in seconds with the coins picked up, and
    /// returns the registers in the order of the ranking.
    /// </summary>
    public RaceRegister[] Finish(int rank, float seconds, int coins = 0)
    {
        int count = levelConfig.Rivals.Length + 1;
        if (rank < 1 || rank > count)
        {
            throw new ArgumentException("rank must be 1 to " + count);
        }
        RaceRegister[] registers = new RaceRegister[count];
        int rival = 0;
        for (int i = 0; i < count; i++)
        {
            if (i + 1 == rank)
            {
                registers[i] = Register(true, GameSettings.heroName, CarInfoManager.GetCurrentCarInfo(), rank, seconds);
                registers[i].Coins = coins;
            }
            else
            {
                RivalConfig r = levelConfig.Rivals[rival++];
                registers[i] = Register(false, RoleInfoData.RoleInfoArray[r.Role].nameString, CarInfoManager.GetCarInfoById(r.Car), i + 1, seconds + (i + 1 - rank));
            }
            Debug.Log("[race] " + (i + 1) + ". " + registers[i].Data.PlayerName + "  " + registers[i].Data.Tag + "  " + Utils.ConvertTime2String(registers[i].Time) + (registers[i].Data.IsPlayer ? "  (player)" : ""));
        }
        ResultController.Create(registers);
        return registers;
    }

    private static RaceRegister Register(bool isPlayer, string name, CarInfo car, int rank, float time)
    {
        RaceRegister register = new RaceRegister();
        register.Data = new RaceRegister.RacerInfo();
        register.Data.IsPlayer = isPlayer;
        register.Data.PlayerName = name;
        register.Data.Tag = car.Name;
        register.Data.CarIndex = car.carId;
        register.Data.CarData = new RaceRegister.CarRecord();
        register.Data.CarData.ID = car.carId;
        register.Data.CarData.Name = car.Name;
        register.Data.CarData.Model = new RaceRegister.CarModel();
        register.Data.CarData.Model.IconName = car.Brand.code;
        register.Data.CarData.Upgrades = new int[0];
        register.Laps = new RaceRegister.LapInfo[levelConfig.LapCount];
        for (int i = 0; i < register.Laps.Length; i++)
        {
            register.Laps[i] = new RaceRegister.LapInfo();
            register.Laps[i].Number = i + 1;
            register.Laps[i].Rank = rank;
            register.Laps[i].Time = time / levelConfig.LapCount;
        }
        register.Time = time;
        register.IsFinished = true;
        return register;
    }
}

public class CarFacotry
{
    public static void RelleaseAll()
    {
    }
}

public class MaterialFactory
{
    public static void ReleaseAll()
    {
    }
}
