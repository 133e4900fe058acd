/// <summary>
/// 通用工具
/// </summary>
public static class Utils
{
    /// <summary>
    /// Pads a number to at least two digits, e.g. 5 gives "05".
    /// </summary>
    public static string FormatDoubleDigit(this int value)
    {
        return value.ToString("00");
    }

    /// <summary>
    /// The x of item i in a row of count items, spacing apart and centred on 0.
    /// </summary>
    public static float GetPositionOfList(int i, int count, int spacing)
    {
        return (i - (count - 1) / 2f) * spacing;
    }

    /// <summary>
    /// A race time as minutes, seconds and hundredths, e.g. 95.5 gives "01:35.50".
    /// </summary>
    public static string ConvertTime2String(float seconds)
    {
        int hundredths = (int)System.Math.Round(seconds * 100);
        return (hundredths / 6000).FormatDoubleDigit() + ":" + (hundredths / 100 % 60).FormatDoubleDigit() + "." + (hundredths % 100).FormatDoubleDigit();
    }
}
