/*
 * Shows an award name and its value as two labels on a result screen.
 */
using UnityEngine;

public class ItemResultAwardCoinWidget : AbstractWidget
{
    public UILabel dfj;
    public UILabel ࣂ;

    public override void Start()
    {
        base.Start();
    }

    private void SetText(string awardType, string awardValue)
    {
        dfj.text = awardType;
        ࣂ.text = awardValue;
    }

    public static ItemPlayerResultWidget Create(GameObject parent, string awardType, string awardValue)
    {
        GameObject go = (GameObject)Object.Instantiate(Resources.Load("Prefab/Component/ItemResultAwardCoin"));
        go.transform.parent = parent.transform;
        // Create sets no local position, and assigning the parent keeps the world position, so the
        // item stays where it was instantiated unless the caller moves it.
        go.transform.localScale = parent.transform.localScale;
        go.transform.localEulerAngles = parent.transform.localEulerAngles;
        go.GetComponent<ItemResultAwardCoinWidget>().SetText(awardType, awardValue);
        return go.GetComponent<ItemPlayerResultWidget>();
    }
}
