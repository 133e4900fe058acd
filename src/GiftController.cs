using UnityEngine;

/// <summary>
/// 礼包弹窗: the gifts issue brings the pop-up (GiftView) and this controller's body. Until then
/// the result screen's star button, which calls Create, gets no pop-up: it closes at once.
/// </summary>
public class GiftController : AbstractController
{
    public static AbstractController Create(GameObject parent, AbstractController context, GiftInfo info, int depth, UIEventListener.VoidDelegate buyDelegate, UIEventListener.VoidDelegate closeDelegate, Vector3 position)
    {
        closeDelegate(null);
        return null;
    }
}
