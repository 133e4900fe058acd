/// <summary>
/// 语言包：按编号取文本。文本是游戏自己的隐藏内容，这里只给出指明编号的占位文字。
/// </summary>
public class i18n
{
    public static string GetString(int id)
    {
        // Gives "#" followed by the id, e.g. 12 gives "#12".
        return "#" + id;
    }
}
