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
}
