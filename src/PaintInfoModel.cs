/// <summary>
/// 车漆模型
/// </summary>
public class PaintInfoModel
{
    /// <summary>
    /// The About page's debug button: every car becomes the player's.
    /// </summary>
    public static void UnlockAll()
    {
        foreach (CarInfo car in CarInfoData.carInfos)
        {
            car.UnlockCarImmediately(null);
        }
    }
}
