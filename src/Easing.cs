/// <summary>
/// 缓动函数: t is the time so far, b the start value, c the change and d the duration.
/// </summary>
public static class Easing
{
    /// <summary>
    /// At an even pace from b to b + c as t goes from 0 to d.
    /// </summary>
    public static float Linear(float t, float b, float c, float d)
    {
        return c * t / d + b;
    }
}
