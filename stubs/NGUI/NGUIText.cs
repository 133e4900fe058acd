// Stand-in for NGUI's NGUIText: only StripSymbols, which removes NGUI's markup ([RRGGBB], [-], [b]...).
using System.Text.RegularExpressions;

public static class NGUIText
{
    public static string StripSymbols(string text)
    {
        return text == null ? null : Regex.Replace(text, @"\[([0-9a-fA-F]{6}|-|/?[bius]|/?su[bp])\]", "");
    }
}
