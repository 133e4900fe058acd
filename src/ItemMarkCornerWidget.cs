/*
 * Shows a number on a badge. Create places the prefab and shifts both widgets' depths. SetValue
 * writes the number, grays the badge for zero or less, and resizes the badge by however much the
 * label's width changed.
 */
using UnityEngine;

public class ItemMarkCornerWidget : AbstractWidget
{
    private const string GraySpriteName = "bg_amount_gray";
    private const string NormalSpriteName = "bg_amount";

    public UISprite des;
    public UILabel ࠨ;

    void Awake()
    {
        AdaptView();
    }

    public override void Start()
	{
    }

    public ItemMarkCornerWidget init(int depth)
    {
        // The offset is added to the prefab depths rather than replacing them.
        des.depth += depth;
        ࠨ.depth += depth;
        return this;
    }

    public void SetValue(int value)
    {
        if (value <= 0)
        {
            des.spriteName = "bg_amount_gray";
        }
        else
        {
            des.spriteName = NormalSpriteName;
        }

        // The label width is read before and after the text changes. Going from "9" to "10" with
        // widths 12 and 22 widens the badge by 10, and a shorter number narrows it.
        int oldWidth = ࠨ.width;

        ࠨ.text = value.ToString();

        int newWidth = ࠨ.width;

        des.width += newWidth - oldWidth;
    }

    public static ItemMarkCornerWidget Create(GameObject parent, Vector3 position, int depth)
    {
        GameObject go = (GameObject)Object.Instantiate(Resources.Load("Prefab/Component/ItemMarkCorner"));
        go.transform.parent = parent.transform;
        go.transform.localPosition = position;
        go.transform.localScale = new Vector3(1f, 1f, 1f);
        go.transform.localEulerAngles = new Vector3(0f, 0f, 0f);

        return go.GetComponent<ItemMarkCornerWidget>().init(depth);
    }
}
