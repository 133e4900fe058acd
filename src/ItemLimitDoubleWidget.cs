/*
 * One page of the activity screen, for the limited double pack. Init wires the buy and close
 * buttons and stores the refresh callback, and Create instantiates the prefab under the container.
 * After a payment, Bought calls the refresh callback.
 */
using UnityEngine;

public class ItemLimitDoubleWidget : AbstractWidget
{
	private AbstractController m_delegator;
	public ImageButtonWidget btnBuy;
	public ImageButtonWidget btnClose;

	public UILabel lTitle;
	public UILabel lBuy;

	public UIEventListener.VoidDelegate del;

	private void Refresh(GameObject unused)
	{
		del(null);
	}

	/// <summary>
	/// The close button is wired to this empty method, so tapping it does nothing.
	/// </summary>
	private void GoBack(GameObject obj)
	{
	}

	/// <summary>
	/// The pack, the shop table's first row, is paid in real money through the payment path; once
	/// it is paid the balances are refreshed.
	/// </summary>
	private void Buy(GameObject obj)
	{
		BuyInfo pack = ShopInfoData.Items[ShopInfoData.Row0].buyInfo;
		BuyInfoModel.Buy(pack, pack.Price, m_delegator, Bought, null);
	}

	private void Bought(string name)
	{
		Refresh(null);
	}

	public void Init(AbstractController controller,UIEventListener.VoidDelegate actionController)
	{
		m_delegator = controller;
		btnClose.SetDelegate(new UIEventListener.VoidDelegate(GoBack));
		btnBuy.SetDelegate(new UIEventListener.VoidDelegate(Buy));
		del = actionController;
		// The refresh callback runs once during Init, so actionController must be non-null; in the
		// activity screen it reloads the balance labels.
		Refresh (null);
	}

	public static ItemLimitDoubleWidget Create(AbstractController Controller, GameObject container,UIEventListener.VoidDelegate actionController)
	{
		GameObject obj = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/ItemLimitDouble"));
		obj.transform.parent = container.transform;
		obj.transform.localPosition = new Vector3(0f,-30f,0);
		obj.transform.localScale = new Vector3(1,1,1);
		obj.transform.localEulerAngles = container.transform.localEulerAngles;
		obj.GetComponent<ItemLimitDoubleWidget>().Init(Controller,actionController);
		return obj.GetComponent<ItemLimitDoubleWidget>();
	}
}
