// Stand-in for NGUI's tweens (UITweener, TweenAlpha, TweenVolume): a tween moves its value from
// `from` to `to` over `duration` seconds in Update, then disables itself. Nothing is drawn.
using System;
using UnityEngine;

public class UITweener : MonoBehaviour
{
    public enum Method { Linear, EaseIn, EaseOut, EaseInOut }

    public Method method = Method.Linear;
    public float duration = 1f;
    private float elapsed;

    private void Update()
    {
        elapsed += Time.deltaTime;
        float factor = duration > 0f ? Math.Min(1f, elapsed / duration) : 1f;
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

public class TweenVolume : UITweener
{
}
