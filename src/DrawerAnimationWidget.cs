using UnityEngine;

/// <summary>
/// 抽屉动画: where a panel slides in from when shown; the slide itself is not drawn here.
/// </summary>
public class DrawerAnimationWidget : MonoBehaviour
{
    // Where the panel slides in from, relative to its place.
    public Vector3 positionOffSetIn;
}
