using System;
using UnityEngine;

/// <summary>
/// Day index (from 0) of the daily benefit's 30 days, counted from its unlock date. While the
/// benefit is locked no day takes a tap. Today's day, until obtained today, obtains 1000 coins and
/// 20 diamonds on a tap (ConsumptionManager.ObtainDailyBenefit); earlier days and today once
/// obtained show the obtained mark.
/// </summary>
public class ItemDailyBenefitWidget : AbstractWidget
{
	public UILabel lblDay;
	public GameObject obtained;

	private int index;
	private UIEventListener.VoidDelegate refresh;

	private void Init(int index, UIEventListener.VoidDelegate refresh)
	{
		this.index = index;
		this.refresh = refresh;
		lblDay.text = string.Format(i18n.GetString(25), index + 1);
		ShowState();
	}

	private void ShowState()
	{
		string unlockDate = ConsumptionManager.GetDailyBenefitUnlockDate();
		int today = null == unlockDate ? -1 : (DateTime.Now.Date - DateTime.Parse(unlockDate).Date).Days;
		bool obtainedToday = ConsumptionManager.IsDailyBenefitObtainedToday();
		obtained.SetActive(index < today || (index == today && obtainedToday));
		SetDelegate(index == today && !obtainedToday ? new UIEventListener.VoidDelegate(Obtain) : null);
	}

	private void Obtain(GameObject go)
	{
		ConsumptionManager.ObtainDailyBenefit(refresh);
		ShowState();
	}

	public static ItemDailyBenefitWidget Create(AbstractController controller, GameObject parent, int index, UIEventListener.VoidDelegate refresh)
	{
		GameObject obj = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/Component/ItemDailyBenefit"));
		obj.transform.parent = parent.transform;
		// Six days a row, five rows.
		obj.transform.localPosition = new Vector3(-500f + 200f * (index % 6), 200f - 120f * (index / 6), 0f);
		obj.transform.localScale = new Vector3(1, 1, 1);
		obj.transform.localEulerAngles = parent.transform.localEulerAngles;
		obj.GetComponent<ItemDailyBenefitWidget>().Init(index, refresh);
		return obj.GetComponent<ItemDailyBenefitWidget>();
	}
}
