/// <summary>
/// 赛车信息模型
/// </summary>
public class CarInfoModel
{
    /// <summary>
    /// The test-drive button shows while a car is chosen for the test drive (-1 means none) and its
    /// pack is not got yet.
    /// </summary>
    public static bool NeedShowTestCar()
    {
        return GameSettings.testCarId != -1 && !GiftInfoModel.GetTestCarGiftInfo().got;
    }
}
