/*
 * Shows one help question and its answer, both read through i18n from the help entry at the given
 * index.
 */
using UnityEngine;

public class ItemQAWidget : AbstractWidget
{
    public UILabel ࢣ;
    public UILabel dfi;

    public override void Start()
    {
        base.Start();
    }

    public void SetQuestion(string text)
    {
        ࢣ.text = text;
    }

    public void SetAnswer(string text)
    {
        dfi.text = text;
    }

    /// <summary>
    /// Create returns nothing, so the caller keeps no reference to the new item.
    /// </summary>
    public static void Create(GameObject parent, int index)
    {
        GameObject go = (GameObject)Object.Instantiate(Resources.Load("Prefab/Component/ItemQA"));
        go.transform.parent = parent.transform;
        // Entries step down 130 from y 130: index 0 at 130, index 1 at 0, index 2 at -130.
        go.transform.localPosition = new Vector3(0f, 130 * (1 - index), 0f);
        go.transform.localScale = parent.transform.localScale;
        go.transform.localEulerAngles = parent.transform.localEulerAngles;
        // HelpInfoData.helpInfos must contain index.
        go.GetComponent<ItemQAWidget>().SetQuestion(i18n.GetString(HelpInfoData.helpInfos[index].questionId));
        go.GetComponent<ItemQAWidget>().SetAnswer(i18n.GetString(HelpInfoData.helpInfos[index].answerId));
    }
}
