/// <summary>
/// 缓动函数: t is the time so far, b the start value, c the change and d the duration.
/// </summary>
public static class Easing
{
    /// <summary>
    /// Fast at first, slowing to a stop at b + c when t reaches d.
    /// </summary>
    public static float OutCubic(float t, float b, float c, float d)
    {
        t = t / d - 1;
        return c * (t * t * t + 1) + b;
    }

    /// <summary>
    /// At an even pace from b to b + c as t goes from 0 to d.
    /// </summary>
    public static float Linear(float t, float b, float c, float d)
    {
        return c * t / d + b;
    }
}
