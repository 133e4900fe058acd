using UnityEngine;

/// <summary>
/// 抽屉动画: a panel that slides in when shown.
/// </summary>
public class DrawerAnimationWidget : MonoBehaviour
{
    // Where the panel slides in from, relative to its place.
    public Vector3 positionOffSetIn;
}
