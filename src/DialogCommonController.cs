using UnityEngine;

/// <summary>
/// 通用对话框控制器: the confirm or alert window; going back closes it.
/// </summary>
public class DialogCommonController : AbstractController
{
    public override void Back(GameObject go)
    {
        Remove();
    }
}
