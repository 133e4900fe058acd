/*
 * Runs the About panel. Start wires the clickable labels and buttons. The copy handlers put
 * contact text on the clipboard and show a tag that fades out. A burst of fast clicks reveals the
 * channel id, and the back button selects the help tab of the parent OptionView. Create
 * instantiates the prefab under a parent and calls Init to adapt the view before Start attaches
 * the handlers.
 */
using System;
using UnityEngine;
public class ItemAboutWidget : AbstractWidget
{
    /// <summary>
    /// Time in milliseconds of the previous click on goSendMailBtn. It starts at 0, so the first
    /// click always counts as slow.
    /// </summary>
    private double mClickItemStartTime = 0f;

    private double mCurrentTime = 0f;

    /// <summary>
    /// Number of consecutive clicks that each came within 500 ms of the one before; any slower
    /// click resets it to 0.
    /// </summary>
    private int mClickItemCount = 0;

    public GameObject goSendMailBtn;

    public GameObject goAboutIntroduce;

    public UILabel labelWeibo;

    public UILabel labelUserName;

    public UILabel labelAccessor;

    public UILabel labelQQ;

    public UILabel labelChannel;

    public UILabel labelAddressTel;
    
    public GameObject goAccountInfo;

    public UILabel labelAccountID;
    
    public GameObject goTelTagCopy;
    
    public UILabel labelAddressQQ;
    
    public GameObject goQQTagCopy;

    public UILabel labelSendMailAddress;

    public UILabel labelAddressQQGroup;

    public GameObject goQQGroupTagCopy;
    
    public LabelButtonWidget buttonBackOption;

    public LabelButtonWidget buttonResetData;

    public LabelButtonWidget buttonUnlockAll;

    private void Awake()
    {
        // On this channel the account block is hidden and the introduction moves to the local
        // origin.
        if (PlatformUtil.IsUCChannel())
        {
            goAccountInfo.SetActive(false);
            goAboutIntroduce.transform.localPosition = Vector3.zero;
        }
    }

    public override void Start()
    {
        UMengConstant.CheckFirstAboutView();
  
        // goSendMailBtn drives the channel reveal; SendEmailCallback is reached through the mail
        // address label instead.
        UIEventListener.Get(goSendMailBtn).onClick = ShowChannelCallback;
        UIEventListener.Get(labelAddressQQ.gameObject).onClick = CopyTextQQTagCallback;
        UIEventListener.Get(labelSendMailAddress.gameObject).onClick = SendEmailCallback;
        UIEventListener.Get(labelAddressQQGroup.gameObject).onClick = CopyTextQQGroupTagCallback;

        buttonBackOption.SetDelegate(BackOptionCallback);
        buttonResetData.SetDelegate(ResetArchiveCallback);
        buttonUnlockAll.SetDelegate(UnlockAllCallback);
    }
    public void Init(GameObject goParent)
    {
        AdaptView();
    }
    public static ItemAboutWidget Create(GameObject goParent)
    {
        
        // The prefab must load from Resources at this path and hold an ItemAboutWidget component,
        // or the cast or the Init call fails.
        GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/ItemAbout"));
        
        go.transform.parent = goParent.transform;
        go.transform.localPosition = new Vector3(0, 0, 0);
        // Scale and rotation are copied from the parent instead of being reset.
        go.transform.localScale = goParent.transform.localScale;
        go.transform.localEulerAngles = goParent.transform.localEulerAngles;
        
        ItemAboutWidget itemAboutWidget = go.GetComponent<ItemAboutWidget>();
        
        itemAboutWidget.Init(goParent);
        
        return itemAboutWidget;
    }


    /// <summary>
    /// 拷贝QQ群标签。
    /// </summary>
    /// <param name="go">对象。</param>
    private void CopyTextQQGroupTagCallback(GameObject go)
    {
        PlatformUtil.CopyText(labelAddressQQGroup.text);
        goQQGroupTagCopy.SetActive(true);
        // Alpha is forced back to 1 because a fade from an earlier click may have left the tag
        // transparent.
        goQQGroupTagCopy.GetComponent<UILabel>().alpha = 1;
        TweenAlpha alpha = goQQGroupTagCopy.GetComponent<TweenAlpha>();

        // Removing the existing TweenAlpha stops a fade in progress, so the tag stays fully
        // visible during the new wait.
        if (null != alpha)
        {
            GameObject.Destroy(alpha);
        }
        // Cancelling first makes rapid clicks restart the one-second wait instead of stacking
        // fades. Invoke finds the method by its name string, so renaming CopyTextQQGroupInvoke
        // breaks this without a compile error.
        CancelInvoke("CopyTextQQGroupInvoke");
        Invoke("CopyTextQQGroupInvoke", 1f); 
    }

    protected void CopyTextQQGroupInvoke()
    {
        // A fresh TweenAlpha from 1 to 0 fades the tag out; the next click destroys it again.
        TweenAlpha twe = goQQGroupTagCopy.AddComponent<TweenAlpha>();
       
        twe.from = 1f;
        twe.to = 0f;
    }
    /// <summary>
    /// 拷贝电话标签。
    /// </summary>
    /// <param name="go">对象。</param>
    private void CopyTextTelTagCallback(GameObject go)
    {
        goTelTagCopy.SetActive(true);
        goTelTagCopy.GetComponent<UILabel>().alpha = 1;
        TweenAlpha alpha = goTelTagCopy.GetComponent<TweenAlpha>();

        if (null != alpha)
        {
            GameObject.Destroy(alpha);
        }
        CancelInvoke("CopyTextTelInvoke");
        Invoke("CopyTextTelInvoke", 1f); 
    }

    protected void CopyTextTelInvoke()
    {
        TweenAlpha twe = goTelTagCopy.AddComponent<TweenAlpha>();
       
        twe.from = 1f;
        twe.to = 0f;
    }



    /// <summary>
    /// 拷贝QQ标签。
    /// </summary>
    /// <param name="go">对象。</param>
    private void CopyTextQQTagCallback(GameObject go)
    {
        PlatformUtil.CopyText(labelAddressQQ.text);
        goQQTagCopy.SetActive(true);
        goQQTagCopy.GetComponent<UILabel>().alpha = 1;
        TweenAlpha alpha = goQQTagCopy.GetComponent<TweenAlpha>();

        if (null != alpha)
        {
            GameObject.Destroy(alpha);
        }
        CancelInvoke("CopyTextQQInvoke");
        Invoke("CopyTextQQInvoke", 1f); 
    }

    protected void CopyTextQQInvoke()
    {
        TweenAlpha twe = goQQTagCopy.AddComponent<TweenAlpha>();
       
        twe.from = 1f;
        twe.to = 0f;
    }

    /// <summary>
    /// 连续快速点击后显示渠道号。
    /// </summary>
    /// <param name="go">回调对象。</param>
    private void ShowChannelCallback(GameObject go)
    {
        // Milliseconds since DateTime's zero tick in local time; only differences between clicks
        // matter.
        mCurrentTime = new TimeSpan(DateTime.Now.Ticks).TotalMilliseconds;
        // The gap is measured from the previous click, not the first, so clicks that keep coming
        // under 500 ms apart keep counting.
        if (mCurrentTime - mClickItemStartTime < 500)
        {
            mClickItemCount++;
        }
        else
        {
            mClickItemCount = 0;
        }

        // A slow click leaves the count at 0, and the tenth fast click after it reaches 10, so
        // eleven clicks in all. Setting the colour to white then stops the reveal from repeating.
        if (mClickItemCount >= 10 && labelChannel.color != new Color(1f, 1f, 1f))
        {
            labelChannel.text = PlatformUtil.GetChannelId();
            labelChannel.color = new Color(1f, 1f, 1f);
            // Only in debug mode are the reset and unlock-all buttons shown as well.
            if (Constant.DEBUG_MODE)
            {
                buttonResetData.Show();
                buttonUnlockAll.Show();
            }
        }
        mClickItemStartTime = mCurrentTime;
    }

    /// <summary>
    /// 后退选项。
    /// </summary>
    /// <param name="go">回调对象。</param>
    private void BackOptionCallback(GameObject go)
    {
        // Nothing happens unless the direct parent holds an OptionView.
        OptionView optionView = transform.parent.GetComponent<OptionView>();
        if (null != optionView)
        {
            optionView.SetSelected(OptionView.TAB_HELP);
        }
    }

    private void ResetArchiveCallback(GameObject go)
    {
    }

    private void SendEmailCallback(GameObject go)
    {
    }

    /// <summary>
    /// 解锁全部。
    /// </summary>
    /// <param name="go">回调对象。</param>
    private void UnlockAllCallback(GameObject go)
    {
        PaintInfoModel.UnlockAll();
    }
}
