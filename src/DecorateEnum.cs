/// <summary>
/// 引导装饰方向: where a guide pointer's bubble sits, in the order of GuideConstant.DirectionEnum.
/// </summary>
public enum DecorateEnum
{
    NONE = 0,
    LEFT,
    UP,
    RIGHT,
    DOWN,
    UP_LEFT,
    UP_RIGHT,
    DOWN_LEFT,
    DOWN_RIGHT,
}
