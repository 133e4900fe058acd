using UnityEngine;

/// <summary>
/// 粒子特效: puts an effect object on the screen. The effects are art and are not shipped: each is
/// an empty placeholder object in the effect's place.
/// </summary>
public class ParticleConstant
{
    /// <summary>
    /// The halo of a guide hint, under parent at the target's place, drawn over pic.
    /// </summary>
    public static GameObject ShowEffectHaloNew(GameObject parent, Transform target, GameObject prefab, UIWidget pic)
    {
        GameObject effect = new GameObject("EffectHaloNew");
        effect.transform.parent = parent.transform;
        effect.transform.position = target.position;
        effect.transform.localScale = Vector3.one;
        return effect;
    }
}
