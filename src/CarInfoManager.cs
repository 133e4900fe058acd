/// <summary>
/// 赛车信息管理类
/// </summary>
public class CarInfoManager
{
    /// <summary>
    /// Reads each car's saved lock state and paint from the settings.
    /// </summary>
    public static void Init()
    {
        foreach (CarInfo car in CarInfoData.carInfos)
        {
            car.locked = GameSettings.GetCarLocked(car);
            car.paintIndex = GameSettings.GetIndexCarPaint(car);
        }
    }
}
