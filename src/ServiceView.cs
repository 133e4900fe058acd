/*
 * Holds the customer-service panel's widgets and exposes one delegate per action, which its
 * controller fills in Awake and Start binds to the buttons and the background mask. After a copy,
 * the matching tip appears at full opacity and starts fading after one second; a second copy
 * within that second restarts the timer. MoveOut slides the scale widgets out and fades the whole
 * panel over 0.2 s.
 */
using UnityEngine;

public class ServiceView : AbstractView
{
    public GameObject maskBg;
    public UILabel qqCodeLabel;     // 复制成功时的编码

    public ImageButtonWidget btnClose;
    public UILabel qqLabel;
    public LabelButtonWidget btnBack;

    public LabelButtonWidget btnCopyQQ;       // 复制qq
    public GameObject qqCopiedTip;	    // 复制后的提示
    public LabelButtonWidget btnSuggestion;     // 意见反馈
    public LabelButtonWidget btnProblem;      // 问题反馈
    public LabelButtonWidget btnCopyQQGroup;     // 复制qq群

    public GameObject qqGroupCopiedTip;	    // 复制后的提示
    public UILabel qqGroupCodeLabel;		// 复制成功时的编码

    public SwitchScaleWidget[] switchWidgets;

    // 回调

    public UIEventListener.VoidDelegate onClose;
    public UIEventListener.VoidDelegate onBack;
    public UIEventListener.VoidDelegate onCopyQQ;
    public UIEventListener.VoidDelegate onSuggestion;
    public UIEventListener.VoidDelegate onProblem;
    public UIEventListener.VoidDelegate onCopyQQGroup;

    void Awake()
    {

    }

    void Start()
    {
        // Tapping the mask behind the panel closes it in the same way as the close button.
        UIEventListener.Get(maskBg).onClick = onClose;
        btnClose.SetDelegate(onClose);
        btnBack.SetDelegate(onBack);
        btnCopyQQ.SetDelegate(onCopyQQ);
        btnSuggestion.SetDelegate(onSuggestion);
        btnProblem.SetDelegate(onProblem);
        btnCopyQQGroup.SetDelegate(onCopyQQGroup);
    }

    public void QQCopyed()
    {
        qqCopiedTip.SetActive(true);
        qqCopiedTip.GetComponent<UILabel>().alpha = 1;
        TweenAlpha tween = qqCopiedTip.GetComponent<TweenAlpha>();
        // Removes a fade left from an earlier copy, so the tip is not dimmed again right after
        // being reset to alpha 1.
        if (null != tween)
        {
            Destroy(tween);
        }
        // Cancelling first restarts the one-second delay instead of queuing a second fade.
        CancelInvoke("CopyTextQQInvoke");
        Invoke("CopyTextQQInvoke", 1);
    }

    protected void CopyTextQQInvoke()
    {
        TweenAlpha tween = qqCopiedTip.AddComponent<TweenAlpha>();
        tween.from = 1.0f;
        tween.to = 0.0f;
    }

    public void QQGroupCopyed()
    {
        qqGroupCopiedTip.SetActive(true);
        qqGroupCopiedTip.GetComponent<UILabel>().alpha = 1;
        TweenAlpha tween = qqGroupCopiedTip.GetComponent<TweenAlpha>();
        if (null != tween)
        {
            Destroy(tween);
        }
        CancelInvoke("CopyTextQQGroupInvoke");
        Invoke("CopyTextQQGroupInvoke", 1);
    }

    protected void CopyTextQQGroupInvoke()
    {
        TweenAlpha tween = qqGroupCopiedTip.AddComponent<TweenAlpha>();
        tween.from = 1.0f;
        tween.to = 0.0f;
    }

    public void MoveOut()
    {
        foreach (var item in switchWidgets)
        {
            item.Out();
        }
        TweenAlpha tween = gameObject.AddComponent<TweenAlpha>();
        tween.from = 1.0f;
        tween.to = 0.0f;
        // Keep this in step with the 0.2 s delay in ServiceController.Back, which removes the
        // panel afterwards.
        tween.duration = 0.2f;
        tween.method = UITweener.Method.EaseOut;
    }
}
