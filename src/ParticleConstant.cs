using UnityEngine;

/// <summary>
/// 粒子特效: each effect is a prefab under Prefab/Particle, put on an object at a place and drawn
/// over the widget beside it (its SZUIRenderQueueToWidget takes that widget).
/// </summary>
public class ParticleConstant
{
    private static GameObject ShowEffect(string name, GameObject parent, Transform at, UIWidget widget)
    {
        GameObject effect = (GameObject)Object.Instantiate(Resources.Load("Prefab/Particle/" + name));
        effect.transform.parent = parent.transform;
        effect.transform.localPosition = at.localPosition;
        effect.transform.localScale = Vector3.one;
        effect.GetComponent<SZUIRenderQueueToWidget>().widget = widget;
        return effect;
    }

    /// <summary>
    /// The win effect at the title; it returns the times of its bursts, each of which gets a praise
    /// sound.
    /// </summary>
    public static float[] ShowEffectWin(GameObject parent, GameObject title)
    {
        ShowEffect("EffectWin", parent, title.transform, title.GetComponent<UIWidget>());
        return new float[] { 0f };
    }

    /// <summary>
    /// The glow of a closed chest, until it opens.
    /// </summary>
    public static GameObject ShowEffectBox(GameObject parent, UISprite box)
    {
        return ShowEffect("EffectBox", parent, box.transform, box);
    }

    public static GameObject ShowEffectOpenBox(GameObject parent, UISprite box)
    {
        return ShowEffect("EffectOpenBox", parent, box.transform, box);
    }

    /// <summary>
    /// The halo of a guide pointer, at the target, or at the given object when there is one.
    /// </summary>
    public static GameObject ShowEffectHaloNew(GameObject parent, Transform target, GameObject at, UIWidget widget)
    {
        return ShowEffect("EffectHaloNew", parent, null == at ? target : at.transform, widget);
    }
}
