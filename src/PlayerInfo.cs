/// <summary>
/// 玩家信息: a racer of a ranking row other than the hero, shown by its avatar sprite.
/// </summary>
public class PlayerInfo
{
    private string _avatar;

    public PlayerInfo(string avatar)
    {
        _avatar = avatar;
    }

    public string avatar
    {
        get { return _avatar; }
    }
}
