/*
 * Shows one day of a daily sign-in grid. Create places items three on the first row and the rest
 * on an offset second row. ShowItem fills the day number, icon and count from DailyInfoData. Only
 * the current, unreceived day is returned and given the click handler, while past and received
 * days show dfw. SetStateGetted marks an item received and removes its click.
 */
using UnityEngine;

public class ItemSignInWidget : AbstractWidget
{
    public UIWidget ࢫ;
    public GameObject dfw;
    public GameObject ࡾ;
    public UISprite ࠆ;
    public UILabel ࢵ;
    public UILabel ࢲ;

    public override void Start()
    {
        base.Start();
    }

    public ItemSignInWidget ShowItem(int dayIndex, int currentDay, bool received)
    {
        // dayIndex must be valid in DailyInfoData.DailyWorks.
        DailyInfo selectedDailyInfo = DailyInfoData.DailyWorks[dayIndex];
        this.ࢵ.text = string.Format(i18n.GetString(25), dayIndex + 1);
        this.ࠆ.spriteName = selectedDailyInfo.Icon;
        // A ration reward always reads "x 1", while other rewards show their count.
        if (selectedDailyInfo.Type.MapTabIndex != (int)Constant.ITEM_TYPE.type_ration)
        {
            this.ࢲ.text = "x " + selectedDailyInfo.Count;
        }
        else
        {
            this.ࢲ.text = "x 1";
        }
        if (dayIndex < currentDay)
        {
            this.dfw.SetActive(true);
        }
        else
        {
            if (dayIndex == currentDay)
            {
                if (!received)
                {
                    // NGUI color markup wraps both labels, tinting the claimable day yellow up to
                    // "[-]".
                    ࢵ.text = "[FFFF00]" + ࢵ.text + "[-]";
                    ࢲ.text = "[FFFF00]" + ࢲ.text + "[-]";
                    return this;
                }
                else
                {
                    this.dfw.SetActive(true);
                }
            }
        }
        // Past, received and future days all return null, and future days keep the prefab look.
        return null;
    }

    public void SetStateGetted()
    {
        ࡾ.SetActive(false);
        // Clearing onClick means the item no longer answers clicks after it is received.
        UIEventListener.Get(base.gameObject).onClick = null;
        dfw.SetActive(true);
    }

    public static ItemSignInWidget Create(GameObject parent, int index, UIEventListener.VoidDelegate clickDelegate, int currentDay, bool received)
    {
        GameObject go = (GameObject)Object.Instantiate(Resources.Load("Prefab/Component/ItemSignIn"));
        go.transform.parent = parent.transform;
        if (index < 3)
        {
            go.transform.localPosition = new Vector3(-300 + 300 * index, 170f, 0f);
        }
        else
        {
            // The second row starts 140 further left: index 3 at -440, index 4 at -140, index 6 at
            // 460.
            go.transform.localPosition = new Vector3(-440 + 300 * (index - 3), -90f, 0f);
        }
        go.transform.localScale = parent.transform.localScale;
        go.transform.localEulerAngles = parent.transform.localEulerAngles;

        ItemSignInWidget item = go.GetComponent<ItemSignInWidget>().ShowItem(index, currentDay, received);
        if (null != item)
            UIEventListener.Get(go).onClick = clickDelegate;
        return item;
    }
}
