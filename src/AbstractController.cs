using UnityEngine;

/// <summary>
/// 控制器基类
/// </summary>
public class AbstractController : MonoBehaviour
{
    public virtual void Update()
    {
    }

    public virtual void Back(GameObject gameObject)
    {
    }
}
