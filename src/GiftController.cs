using UnityEngine;

/// <summary>
/// 礼包弹窗: shows one pack (GiftView) over the screen that opened it. Its buy button pays for the
/// pack through BuyInfoModel, its close button (or the back key) closes it.
/// </summary>
public class GiftController : AbstractController
{
    private GiftView view;
    private GiftInfo giftInfo;
    private UIEventListener.VoidDelegate buyDelegate;
    private UIEventListener.VoidDelegate closeDelegate;

    void Awake()
    {
        view = GetComponent<GiftView>();
    }

    /// <summary>
    /// Runs before the view's Start, which joins its buttons to the delegates set here.
    /// </summary>
    private void Init(GiftInfo info, UIEventListener.VoidDelegate buy, UIEventListener.VoidDelegate close, Vector3 position)
    {
        giftInfo = info;
        buyDelegate = buy;
        closeDelegate = close;
        view.Init(info, position);
        view.buyDelegate = Buy;
        view.backDelegate = Back;
    }

    private void Buy(GameObject go)
    {
        BuyInfoModel.Buy(giftInfo.buyInfo, giftInfo.buyInfo.Price, this, BuySuccess, null);
    }

    /// <summary>
    /// A paid pack is got: it is not sold again, and the opener hears of it.
    /// </summary>
    private void BuySuccess(string name)
    {
        GameSettings.GotGift(giftInfo);
        view.DisableBtnGet();
        if (null != buyDelegate)
        {
            buyDelegate(null);
        }
    }

    /// <summary>
    /// The view fades for 0.2 s (GiftView.MoveOut) and is then removed.
    /// </summary>
    public override void Back(GameObject go)
    {
        view.MoveOut();
        Invoke("BackInvoke", 0.2f);
        if (null != closeDelegate)
        {
            closeDelegate(null);
        }
    }

    protected void BackInvoke()
    {
        Remove();
    }

    /// <summary>
    /// Opens the pack under parent, or under the opener's own object when parent is null, above
    /// the widgets of the given depth; position is where the pop-up shrinks back to. A pack that
    /// is already got is not offered again: the close delegate runs at once and nothing opens.
    /// </summary>
    public static AbstractController Create(GameObject parent, AbstractController context, GiftInfo info, int depth, UIEventListener.VoidDelegate buyDelegate, UIEventListener.VoidDelegate closeDelegate, Vector3 position)
    {
        if (info.got)
        {
            closeDelegate(null);
            return null;
        }
        GameObject go = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewGift"));
        go.transform.parent = (null != parent ? parent : context.gameObject).transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        go.GetComponent<UIPanel>().depth = depth + 1;
        GiftController controller = go.GetComponent<GiftController>();
        controller.Init(info, buyDelegate, closeDelegate, position);
        context.PushView(controller);
        return controller;
    }
}
