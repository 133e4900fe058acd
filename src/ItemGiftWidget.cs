/*
 * Builds one gift item from the ItemGift prefab and fills its icon and count. Create chooses the
 * layout. Selected items go in a single row, 180 apart, with the parent's scale. Others go in a
 * two-column grid at 0.75 of the parent's scale. Only selected items get the particle background
 * in Init.
 */
using UnityEngine;

public class ItemGiftWidget : AbstractWidget
{
    public UIWidget ࡦ;
    public UISprite ࡺ;
    public UILabel ࢷ;

    public override void Start()
    {
        base.Start();
    }
    public void Init(GiftItemInfo info, bool flag)
    {
        if (flag)
        {
            ParticleConstant.ShowEffectPropBG03(gameObject, transform.parent, ࡺ.gameObject, ࡦ);
        }
        ࡺ.spriteName = Utils.ConvertToSpriteName(info.img);
        ࢷ.text = Utils.ConvertToGoldFormat(info.count);
    }
    public static void Create(GameObject parent, int index, int sum, GiftItemInfo info, bool selected) {
        GameObject defaultItem = (GameObject)Instantiate(Resources.Load("Prefab/Component/ItemGift"));
        defaultItem.transform.parent = parent.transform;
        if (selected)
        {
            defaultItem.transform.localPosition = new Vector3(Utils.GetPositionOfList(index, sum, 180), 0, 0);
            defaultItem.transform.localScale = parent.transform.localScale;
        }
        else
        {
            // Example: index 3 gives column 1 and row 1, so x = 130 + 90 = 220 and y = 20 - 90 =
            // -70.
            int x = 130 + (index % 2) * 90;
            int y = 20 - (index / 2) * 90;
            defaultItem.transform.localPosition = new Vector3(x,y,0);
            defaultItem.transform.localScale = Vector3.Scale(parent.transform.localScale, new Vector3(0.75f, 0.75f, 0.75f));
        }
        defaultItem.transform.localEulerAngles = parent.transform.localEulerAngles;
        // Init runs after placement, with selected passed as its flag.
        defaultItem.GetComponent<ItemGiftWidget>().Init(info, selected);
    }
}
