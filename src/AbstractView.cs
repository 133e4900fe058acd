using UnityEngine;

/// <summary>
/// 显示层基类
/// </summary>
public class AbstractView : MonoBehaviour
{
}
