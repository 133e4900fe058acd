/*
 * Shows one gift offer popup built from a GiftInfo. Init fills the title and description and
 * places the tip, price block and buy button in one of two layouts, chosen by whether the type is
 * superpack. It then fills or drops the price block and builds ItemGiftWidget entries under wp.
 * CheckTestCarTime writes the tip text for the gift type. For testcar gifts it derives the time
 * left from GameSettings.testDriveGiftTime, ticks it down once a second and recomputes it when the
 * app resumes. buyDelegate and backDelegate must be set before Start, which binds them to the
 * buttons.
 */
using UnityEngine;
using System;

public class GiftView : AbstractView
{
    public GameObject wm;
    public UILabel wn;
    public ImageButtonWidget ࢶ;
    public UILabel wo;
    public GameObject wp;
    public UISprite wq;
    public UILabel ࡉ;
    public GameObject wr;
    public UISprite ࠕ;
    public UILabel ࡂ;
    public GameObject ws;
    public UISprite ࡥ;
    public UILabel ࠀ;
    public LabelButtonWidget ࠨ;
    public UIAtlas ࢸ;
    public SwitchScaleWidget[] ࠂ;

    /// <summary>
    /// Sprite drawn between neighbouring items in the normal layout, taken from the atlas ࢸ.
    /// </summary>
    private string separatorSpriteName = "img_and";
    private GameObject attachedObject;
    private GiftInfo giftInfo;
    private DialogCommonController dialogController;
    /// <summary>
    /// Seconds left on a testcar offer; CheckTestCarTime overwrites it.
    /// </summary>
    private int remainingSeconds = 7200;//单位秒：2小时后消失
    /// <summary>
    /// The normal positions keep tip, price and button centred at x = 0 and stacked downward. The
    /// superpack positions move them to the sides.
    /// </summary>
    private static Vector3 tipPosNormal = new Vector3(0f, -41f, 0f);
    private static Vector3 tipPosSuper = new Vector3(-90f, -100f, 0f);
    private static Vector3 pricePosNormal = new Vector3(0f, -70f, 0f);
    private static Vector3 pricePosSuper = new Vector3(-30f, -140f, 0f);
    private static Vector3 btnPosNormal = new Vector3(0f, -130f, 0f);
    private static Vector3 btnPosSuper = new Vector3(180f, -130f, 0f);
    /// <summary>
    /// Both delegates are read once in Start, so assigning them later does not rebind the buttons.
    /// </summary>
    public UIEventListener.VoidDelegate buyDelegate;
    public UIEventListener.VoidDelegate backDelegate;

    void Awake()
    {
        Destroy(wm);
    }
    void Start()
    {
        ࠨ.SetDelegate(buyDelegate);
        ࢶ.SetDelegate(backDelegate);
    }

    void OnApplicationPause(bool isPauseFlag)
    {
        if (isPauseFlag)
        {

        }
        else
        {
            // On resume the remaining time is recomputed from the clock instead of relying on the
            // countdown ticks.
            CheckTestCarTime();
        }
    }

    public void Init(GiftInfo info, Vector3? offset)
    {
        // Stored for CheckTestCarTime, which runs both here and on resume.
        giftInfo = info;
        wn.text = info.title;
        wo.text = info.description;
        // type is compared against enum names as strings, so it must match them exactly.
        if (!info.type.Equals(GiftInfo.TypeEnum.superpack.ToString()))
        {
            ࡉ.transform.localPosition = tipPosNormal;
            wr.transform.localPosition = pricePosNormal;
            ࠨ.SetPos(btnPosNormal);
        }
        else
        {
            ࡉ.transform.localPosition = tipPosSuper;
            wr.transform.localPosition = pricePosSuper;
            ࠨ.SetPos(btnPosSuper);
        }
        // Sets the tip text; for testcar gifts this also starts the countdown.
        CheckTestCarTime();
        foreach (SwitchScaleWidget sc in ࠂ)
        {
            // A null offset is passed through unchanged to every SwitchScaleWidget.
            sc.position = offset;
        }
        // The price block is kept only when buyInfo exists and its Price is positive. Otherwise wr is
        // destroyed, so it must not be used afterwards.
        if (info.buyInfo != null && info.buyInfo.Price > 0)
        {
            ࡂ.text = info.originalPrice.ToString();
            ࠀ.text = info.buyInfo.Price.ToString();
            // Only priceKind == 1 changes the icons to coins. Any other value keeps the sprites set in the
            // prefab.
            if (info.buyInfo.priceKind == 1)
            {//金币图标
                ࠕ.spriteName = GameData.ItemImgEnum.item_coin.ToString();
                ࡥ.spriteName = GameData.ItemImgEnum.item_coin.ToString();
            }
            wr.SetActive(true);
        }
        else
        {
            Destroy(wr);
        }
        ࠨ.SetLabel(GiftInfoModel.GetLabelText(info));
        if (!info.type.Equals(GiftInfo.TypeEnum.superpack.ToString()))
        {
            // Normal layout: wq is destroyed and all items go in one row, 180 apart.
            Destroy(wq.gameObject);
            for (int i = 0; i < info.items.Count; i++)
            {
                ItemGiftWidget.Create(wp, i, info.items.Count, info.items[i], true);
            }
            // One separator fewer than items. Three items give 2 separators, placed as a 2-entry
            // list with the same 180 spacing, and 0 or 1 items give none.
            for (int i = 0; i < (info.items.Count - 1); i++)
            {
                UISprite sprite = NGUITools.AddSprite(wp, ࢸ, separatorSpriteName);
                sprite.transform.localPosition = new Vector3(Utils.GetPositionOfList(i, info.items.Count - 1, 180), 0f, 0f);
                sprite.depth = 58;
                sprite.height = 40;
                sprite.width = 40;
            }
        }
        else
        {
            wq.gameObject.SetActive(true);
            // The superpack skips items[0]; presumably the first entry is shown by wq instead of as a
            // grid item. Items go to index i starting from the second entry, so a list with 0 or 1
            // entries creates no items.
            for (int i = 0; i < info.items.Count - 1; i++)
            {
                // selected is false here, so ItemGiftWidget uses its two-column grid at 0.75 scale
                // with no particle effect.
                ItemGiftWidget.Create(wp, i, info.items.Count, info.items[i + 1], false);
            }
        }
    }
    private void CheckTestCarTime()
    {
        if (giftInfo.type.Equals(GiftInfo.TypeEnum.testcar.ToString()))
        {
            // testDriveGiftTime is read as seconds on the same scale as DateTime.Now.Ticks / 10^7. Example: if
            // 1800 s have passed since the session start, 7200 - 1800 = 5400 s remain.
            double sessionautostart = Convert.ToDouble(GameSettings.testDriveGiftTime);
            double updatetimes = new TimeSpan(DateTime.Now.Ticks).TotalSeconds;
            // Elapsed seconds are truncated to int before the subtraction.
            remainingSeconds = 7200 - (int)(updatetimes - sessionautostart);
            // At zero or below the value is clamped and no countdown starts, so the tip shows the
            // zero time once.
            if (remainingSeconds <= 0)
            {
                remainingSeconds = 0;
            }
            else
            {
                // The IsInvoking check keeps repeated calls, such as on resume, from starting a
                // second repeating countdown.
                if (!IsInvoking("CountDownGiftTime"))
                {
                    InvokeRepeating("CountDownGiftTime", 0, 1);
                }
            }
            // The seconds are turned into an hours:minutes:seconds string by
            // ConvertTime2String4HMS, and that string fills tipFormat.
            ࡉ.text = string.Format(giftInfo.tipFormat, Utils.ConvertTime2String4HMS(remainingSeconds, "{0}:{1}:{2}"));
        }
        else if (giftInfo.type.Equals(GiftInfo.TypeEnum.firstpay.ToString()))
        {

        }
        else if (giftInfo.type.Equals(GiftInfo.TypeEnum.superpack.ToString()))
        {
            // The superpack format string takes {0} = originalPrice and {1} = buyInfo.Price. This branch assumes
            // buyInfo is not null.
            ࡉ.text = string.Format(giftInfo.tipFormat, giftInfo.originalPrice, giftInfo.buyInfo.Price);
        }
        else
        {
            // Other types show tipFormat as it is, without formatting.
            ࡉ.text = giftInfo.tipFormat;
        }
    }
    protected void CountDownGiftTime()
    {
        // The repeating invoke keeps firing after zero but changes nothing.
        if (remainingSeconds <= 0)
        {
            return;
        }
        // Text is written before decrementing: starting at 3, the ticks show 3, 2 and 1, and then
        // the value rests at 0.
        ࡉ.text = string.Format(giftInfo.tipFormat, Utils.ConvertTime2String4HMS(remainingSeconds, "{0}:{1}:{2}"));
        remainingSeconds--;
    }
    public void DisableBtnGet()
    {
        ࠨ.Disabled();
    }
    public void MoveOut()
    {
        foreach (SwitchScaleWidget scale in ࠂ)
        {
            scale.Out();
        }
        // When set, attachedObject must carry a SwitchWidget.
        if (null != attachedObject)
        {
            attachedObject.GetComponent<SwitchWidget>().Out();
        }
        // Fades the whole view from alpha 1 to 0 over 0.2 s with ease-out.
        TweenAlpha tween = gameObject.AddComponent<TweenAlpha>();
        tween.from = 1;
        tween.to = 0;
        tween.duration = 0.2f;
        tween.method = UITweener.Method.EaseOut;
    }

    public GameObject AttachedObject
    {
        get { return attachedObject; }
        set { attachedObject = value; }
    }
    public string RemainingTime
    {
        // Uses the same hours:minutes:seconds format as the tip.
        get {return Utils.ConvertTime2String4HMS(remainingSeconds, "{0}:{1}:{2}");}
    }
    public DialogCommonController DialogController
    {
        set { dialogController = value; }
    }
}
