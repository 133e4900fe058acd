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

    /// <summary>
    /// Seconds as hours, minutes and seconds put into fmt ({0} hours, {1} minutes, {2} seconds),
    /// unpadded: 5400 with "{0}:{1}:{2}" gives "1:30:0".
    /// </summary>
    public static string ConvertTime2String4HMS(int seconds, string fmt)
    {
        return string.Format(fmt, seconds / 3600, seconds / 60 % 60, seconds % 60);
    }

    /// <summary>
    /// An item's image name as its icon's sprite name: "coin" gives "item_coin", "CAR_0" "item_CAR_0".
    /// </summary>
    public static string ConvertToSpriteName(string img)
    {
        return GameData.DifferentiateIconNamePrefix + img;
    }

    /// <summary>
    /// A count with thousands separators, e.g. 40000 gives "40,000".
    /// </summary>
    public static string ConvertToGoldFormat(int num)
    {
        return num.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture);
    }
}
