/*
 * One page of the activity screen, for the daily benefit. Create instantiates its prefab 30 units
 * down inside the container, and Init fills viewDailyBenefit with thirty item widgets, indexes 0
 * to 29, all given the same callback.
 */
using UnityEngine;

public class DailyBenefitView : AbstractWidget
{

    private AbstractController m_delegator;

    public GameObject viewDailyBenefit;

    public UILabel desc;

    public void Init(AbstractController Controller, UIEventListener.VoidDelegate del)
    {
        m_delegator = Controller;

        // The desc label is hidden once ConsumptionManager holds an unlock date; otherwise it
        // stays as in the prefab.
        if (ConsumptionManager.IsDailyBenefitUnlocked())
        {
            desc.gameObject.SetActive(false);
        }

        for (int i = 0; i < 30; i++)
        {
            ItemDailyBenefitWidget.Create(Controller, this.viewDailyBenefit, i, del);
        }
    }
    
    public static DailyBenefitView Create(AbstractController Controller, GameObject container, UIEventListener.VoidDelegate del)
    {
        GameObject obj = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/ViewDailyBenefit"));
        obj.transform.parent = container.transform;
		obj.transform.localPosition = new Vector3(0f,-30f,0);
        obj.transform.localScale = new Vector3(1, 1, 1);
        obj.transform.localEulerAngles = container.transform.localEulerAngles;
        obj.GetComponent<DailyBenefitView>().Init(Controller, del);
		return obj.GetComponent<DailyBenefitView>();
    }
}
