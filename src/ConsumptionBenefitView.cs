/*
 * One page of the activity screen, listing consumption rewards. Create instantiates its prefab
 * under the given container, and Init adds seven item widgets, indexes 0 to 6, into
 * viewConsumptionBenefit, each given the same callback.
 */
using UnityEngine;

public class ConsumptionBenefitView : AbstractWidget
{
	private AbstractController m_delegator;

    
    public GameObject viewConsumptionBenefit;

    public ConsumptionBenefitView()
    {
    }
    
	public void Init(AbstractController controller,UIEventListener.VoidDelegate closeDelegate)
	{
		m_delegator = controller;
		// The fixed count 7 matches the seven rows of ConsumptionBenefitData.CONSUMPTION.
		for (int i = 0; i < 7; i++)
        {
            ItemConsumptionBenefitWidget.Create(controller, this.viewConsumptionBenefit, i,closeDelegate);
        }
	}

	public static ConsumptionBenefitView Create(AbstractController Controller,GameObject container,UIEventListener.VoidDelegate closeDelegate)
	{
		GameObject obj = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/ViewConsumptionBenefit"));
		obj.transform.parent = container.transform;
        // Placed 30 units down inside the container, like the other activity pages.
        obj.transform.localPosition = new Vector3(0.0f,-30f,0);
        obj.transform.localScale = new Vector3(1,1,1);
        obj.transform.localEulerAngles = container.transform.localEulerAngles;
		obj.GetComponent<ConsumptionBenefitView>().Init(Controller,closeDelegate);
		return obj.GetComponent<ConsumptionBenefitView>();
	}
}
