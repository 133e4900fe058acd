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
}
