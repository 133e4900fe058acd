using UnityEngine;

/// <summary>
/// One spend reward of the consumption benefit page (ConsumptionBenefitData.CONSUMPTION[index]):
/// its poster, text and prize. A tap obtains it once; an obtained reward shows its mark and takes
/// no tap, after a restart too.
/// </summary>
public class ItemConsumptionBenefitWidget : AbstractWidget
{
	public UISprite poster;
	public UILabel lblDesc;
	public UILabel lblPrice;
	public GameObject obtained;

	private ConsumptionBenefit benefit;
	private UIEventListener.VoidDelegate refresh;

	private void Init(int index, UIEventListener.VoidDelegate refresh)
	{
		benefit = ConsumptionBenefitData.CONSUMPTION[index];
		this.refresh = refresh;
		poster.spriteName = benefit.PosterStr;
		lblDesc.text = benefit.PayloadDesc;
		lblPrice.text = benefit.PayloadPrice;
		ShowState();
	}

	private void ShowState()
	{
		obtained.SetActive(benefit.Obtained);
		SetDelegate(benefit.Obtained ? null : new UIEventListener.VoidDelegate(Obtain));
	}

	private void Obtain(GameObject go)
	{
		benefit.Obtain(refresh);
		ShowState();
	}

	public static ItemConsumptionBenefitWidget Create(AbstractController controller, GameObject parent, int index, UIEventListener.VoidDelegate refresh)
	{
		GameObject obj = (GameObject)Object.Instantiate(Resources.Load("Prefab/Component/ItemConsumptionBenefit"));
		obj.transform.parent = parent.transform;
		obj.transform.localPosition = new Vector3(0f, 240f - 80f * index, 0f);
		obj.transform.localScale = new Vector3(1, 1, 1);
		obj.transform.localEulerAngles = parent.transform.localEulerAngles;
		obj.GetComponent<ItemConsumptionBenefitWidget>().Init(index, refresh);
		return obj.GetComponent<ItemConsumptionBenefitWidget>();
	}
}
