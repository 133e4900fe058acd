/*
 * Shows one paint choice for the current car. Create places it on a row by index and calls Init,
 * which reads the PaintInfo at that index, disables the UIButton and routes clicks to Select.
 * Select applies the paint to the car and runs both callbacks, passing this item to the select
 * callback and null to the refresh callback. A locked paint's button buys it through UnlockPaint,
 * and the unlock callback switches the button to the name layout.
 */
using UnityEngine;

public class ItemPaintWidget : AbstractWidget
{
    private int paintIndex;
    private AbstractController controller;
    private UIEventListener.VoidDelegate selectDelegate;
    private UIEventListener.VoidDelegate refreshDelegate;

    public UISprite ࢯ;
    public UISprite ࠤ;
    public LabelButtonWidget ࢶ;

    private PaintInfo paintInfo;
    private int reserved;

    public AudioClip selectSound;

    public override void Start()
    {
        base.Start();
    }

    public void Select(GameObject go)
    {
        // Order on selection: sound, select callback, paint change on the current car, refresh
        // callback, then the button is shown again.
        AudioUtil.PlaySoundEffect(this.selectSound);
        selectDelegate(gameObject);
        CarInfoManager.GetCurrentCarInfo().ChangePaint(paintIndex);
        refreshDelegate(null);
        ࢶ.gameObject.SetActive(true);
    }

    public void Init(int index, AbstractController owner, UIEventListener.VoidDelegate refreshCallback, UIEventListener.VoidDelegate selectCallback)
    {
        paintIndex = index;
        selectDelegate = selectCallback;
        refreshDelegate = refreshCallback;
        controller = owner;
        // index must be valid in the current car's paints. The item keeps this PaintInfo, while
        // Select applies paintIndex to whichever car is current at click time.
        paintInfo = CarInfoManager.GetCurrentCarInfo().paints[index];
        GetComponent<UIButton>().enabled = false;
        UpdateInfo();
        SetDelegate(new UIEventListener.VoidDelegate(Select));
    }

    public void UpdateInfo()
    {
        ࢯ.color = paintInfo.color;

        // The button shows the name when locked is false, and a buy action with a price when it is
        // true.
        if (!paintInfo.locked)
        {
            ࠤ.gameObject.SetActive(false);
            ࢶ.ࡻ.transform.localPosition = new Vector3(0f, 0f, 0f);
            ࢶ.dai.gameObject.SetActive(false);
            ࢶ.SetLabel(paintInfo.name);
        }
        else
        {
            ࢶ.SetDelegate(new UIEventListener.VoidDelegate(OnBuyClick));

            // priceKind 1 shows the bare price. A kind other than 0 or 1 leaves the prefab's label
            // as it is.
            if (paintInfo.price.buyInfo.priceKind == 1)
            {
                ࢶ.SetLabel(paintInfo.price.buyInfo.Price.ToString());
            }

            if (paintInfo.price.buyInfo.priceKind == 0)
            {
                // Price is divided by 100 with integer division, so 650 shows as 6.
                ࢶ.SetLabel(string.Format(i18n.GetString(358), paintInfo.price.buyInfo.Price / 100) + i18n.GetString(7));
                ࢶ.dai.gameObject.SetActive(false);
                ࢶ.ࡻ.transform.localPosition = new Vector3(0f, 0f, 0f);
            }
        }
    }

    private void OnBuyClick(GameObject go)
    {
        if (paintInfo.locked)
        {
            // UnlockPaint receives the owner controller and calls back OnPaintUnlocked. A click on
            // an already unlocked paint does nothing.
            paintInfo.UnlockPaint(controller, new UIEventListener.VoidDelegate(OnPaintUnlocked));
        }
    }

    private void OnPaintUnlocked(GameObject go)
    {
        // The event label joins the car and paint ids, so car 3 with paint 5 gives "3_5".
        UMengConstant.OnEvent("Color", string.Format("{0}_{1}", CarInfoManager.GetCurrentCarInfo().carId, paintInfo.paintId));
        TitleBarInfoWidget.UpdateDataAfterGetReward();
        // Switches the button to the same unlocked layout UpdateInfo uses when locked is false.
        ࠤ.gameObject.SetActive(false);
        ࢶ.ࡻ.transform.localPosition = new Vector3(0f, 0f, 0f);
        ࢶ.dai.gameObject.SetActive(false);
        ࢶ.SetLabel(paintInfo.name);
    }
    private static int GetPositionX(int index)
    {
        // Slots are 110 apart, starting at -430: index 0 sits at -430 and index 4 at 10.
        return -430 + index * 110;
    }

    public void MoveForward()
    {
        // Both moves are computed from the index, not the current position, so repeated calls
        // don't add up. MoveForward sets the item 200 right of its slot.
        base.transform.localPosition = new Vector3(GetPositionX(paintIndex) + 200, 0f, 0f);
    }

    public void MoveBack()
    {
        base.transform.localPosition = new Vector3(GetPositionX(paintIndex), 0f, 0f);
    }

    public void HideBuyBtn()
    {
        ࢶ.gameObject.SetActive(false);
    }

    public void ShowBuyBtn()
    {
        ࢶ.gameObject.SetActive(true);
    }

    public static ItemPaintWidget Create(GameObject parent, AbstractController owner, int index, int count, UIEventListener.VoidDelegate refreshCallback, UIEventListener.VoidDelegate selectCallback)
    {
        GameObject go = (GameObject)Object.Instantiate(Resources.Load("Prefab/Component/ItemPaint"));
        go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(GetPositionX(index), 0f, 0f);
        go.transform.localScale = parent.transform.localScale;
        go.transform.localEulerAngles = parent.transform.localEulerAngles;
        go.GetComponent<ItemPaintWidget>().Init(index, owner, refreshCallback, selectCallback);
        return go.GetComponent<ItemPaintWidget>();
    }
}
