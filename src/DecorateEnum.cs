/// <summary>
/// Where a guide hint's bubble sits beside its target; the same nine places, in the same order, as
/// GuideConstant.DirectionEnum.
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
