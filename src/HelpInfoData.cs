/// <summary>
/// 帮助问答：问题与回答的语言包编号
/// </summary>
public class HelpInfo
{
    public readonly int questionId;
    public readonly int answerId;

    public HelpInfo(int questionId, int answerId)
    {
        this.questionId = questionId;
        this.answerId = answerId;
    }
}

public class HelpInfoData
{
    /// <summary>
    /// The help page shows the first ten, index 0 at the top.
    /// </summary>
    public static readonly HelpInfo[] helpInfos = new HelpInfo[]
    {
        new HelpInfo(360, 361),
        new HelpInfo(362, 363),
        new HelpInfo(364, 365),
        new HelpInfo(366, 367),
        new HelpInfo(368, 369),
        new HelpInfo(370, 371),
        new HelpInfo(372, 373),
        new HelpInfo(374, 375),
        new HelpInfo(376, 377),
        new HelpInfo(378, 379),
    };
}
