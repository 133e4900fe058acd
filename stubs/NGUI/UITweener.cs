// Stand-in for NGUI's tweens (UITweener, TweenAlpha, TweenColor, TweenScale, TweenVolume): a tween moves its value from
// `from` to `to` over `duration` seconds in Update, then disables itself. Nothing is drawn.
using System;
using UnityEngine;

public class UITweener : MonoBehaviour
{
    public enum Method { Linear, EaseIn, EaseOut, EaseInOut }

    public Method method = Method.Linear;
    public float duration = 1f;
    public float delay;
    private float elapsed;

    private void Update()
    {
        elapsed += Time.deltaTime;
        if (elapsed < delay) return;
        float factor = duration > 0f ? Math.Min(1f, (elapsed - delay) / duration) : 1f;
        OnUpdate(factor);
        if (factor >= 1f) enabled = false;
    }

    protected virtual void OnUpdate(float factor) { }
}

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    protected override void OnUpdate(float factor)
    {
        UIWidget widget = GetComponent<UIWidget>();
        if (widget != null) widget.alpha = from + (to - from) * factor;
    }
}

public class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;

    public Color color
    {
        get { UIWidget w = GetComponent<UIWidget>(); return w != null ? w.color : to; }
        set { UIWidget w = GetComponent<UIWidget>(); if (w != null) w.color = value; }
    }

    protected override void OnUpdate(float factor)
    {
        color = new Color(from.r + (to.r - from.r) * factor, from.g + (to.g - from.g) * factor,
            from.b + (to.b - from.b) * factor, from.a + (to.a - from.a) * factor);
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    protected override void OnUpdate(float factor)
    {
        transform.localScale = from + (to - from) * factor;
    }
}

public class TweenVolume : UITweener
{
}
