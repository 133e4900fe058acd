using UnityEngine;

/// <summary>
/// 抽屉动画: a panel that slides in when shown.
/// </summary>
public class DrawerAnimationWidget : MonoBehaviour
{
}
