/*
 * Builds the help panel. Create instantiates the prefab under a parent and adapts the view, and
 * Start fills helpGrid with ItemQAWidget entries.
 */
using UnityEngine;

public class ItemHelpWidget : AbstractWidget
{
    public GameObject helpGrid;

    public ItemHelpWidget()
    {
    }

    private void Awake()
    {
    }

    public override void Start()
    {
        UMengConstant.CheckFirstHelpView();

        // Ten entries, with indices 0 through 9, are created under helpGrid.
        for (int i =0; i < 10 ; i++)
        {
            ItemQAWidget.Create(helpGrid, i);
        }
    }

    public void Init()
    {
        AdaptView();
    }

    public static ItemHelpWidget Create(GameObject goParent)
    {
        GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/ItemHelp"));

        go.transform.parent = goParent.transform;
        go.transform.localPosition = new Vector3(0, 0, 0);
        go.transform.localScale = goParent.transform.localScale;
        go.transform.localEulerAngles = goParent.transform.localEulerAngles;

        ItemHelpWidget itemHelpWidget = go.GetComponent<ItemHelpWidget>();

        itemHelpWidget.Init();

        return itemHelpWidget;
    }
}
