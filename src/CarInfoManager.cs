using System.Collections.Generic;

/// <summary>
/// 赛车信息管理类
/// </summary>
public class CarInfoManager
{
    /// <summary>
    /// Reads each car's saved paint from the settings.
    /// </summary>
    public static void Init()
    {
        foreach (CarInfo car in CarInfoData.carInfos)
        {
            car.paintIndex = GameSettings.GetIndexCarPaint(car);
        }
    }

    /// <summary>
    /// null when no car has the id.
    /// </summary>
    public static CarInfo GetCarInfoById(int id)
    {
        foreach (CarInfo car in CarInfoData.carInfos)
        {
            if (car.carId == id)
            {
                return car;
            }
        }
        return null;
    }

    /// <summary>
    /// The cars of the territory's class, in the table's order; the table's cars make one class.
    /// </summary>
    public static List<CarInfo> GetCurrentCarClassListInfo(int territoryId)
    {
        return new List<CarInfo>(CarInfoData.carInfos);
    }

    /// <summary>
    /// The player's own car, as the settings keep it.
    /// </summary>
    public static CarInfo GetCurrentCarInfo()
    {
        return GetCarInfoById(GameSettings.mainCarId);
    }
}
