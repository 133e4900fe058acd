using UnityEngine;

public class ItemLimitPresentWidget : AbstractWidget
{
	public const string PREF_KEY_LIMIT_PRESENT_UNLOCK = "TagLimitPresentWidget";
	private AbstractController m_delegator;

	private ShopInfo shopInfo;
	private BuyInfo buyInfo;
	private int shopId;
	private int unpackState;
	public UIEventListener.VoidDelegate del;

	/// <summary>
	/// The pack is paid in real money through the payment path; BuySuccess runs once it is paid.
	/// </summary>
	public void BuyRequest(GameObject obj)
	{
		BuyInfoModel.Buy(buyInfo, buyInfo.Price, m_delegator, BuySuccess, null);
	}

	/// <summary>
	/// Stores the unlock flag and unlocks the daily benefit from today, shows a toast on the object
	/// tagged "ViewActivity", then refreshes through del, which must be set.
	/// </summary>
	private void BuySuccess(string productId)
	{
		UMengConstant.CheckUnlockLimitPresent();
		PlayerPrefs.SetInt(PREF_KEY_LIMIT_PRESENT_UNLOCK, 1);
		PlayerPrefs.SetString(ConsumptionManager.PREFS_DAILY_UNLOCK_TIME_TAG, System.DateTime.Now.Date.ToString());
		ToastWidget.Toast(GameObject.FindGameObjectWithTag("ViewActivity"),productId);
		del(null);
	}

	public void Init(AbstractController controller,UIEventListener.VoidDelegate actionController)
	{
		m_delegator = controller;
		// The pack is the shop table's row shopId (its first row: nothing sets another).
		shopInfo = ShopInfoData.Items[shopId];
		buyInfo = shopInfo.buyInfo;
		del = actionController;
		SetDelegate(new UIEventListener.VoidDelegate(BuyRequest));
	}

	public static ItemLimitPresentWidget Create(AbstractController Controller, GameObject container,UIEventListener.VoidDelegate actionController)
	{
		GameObject obj = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/ItemLimitPresent"));
		obj.transform.parent = container.transform;
		obj.transform.localPosition = new Vector3(0f,-30f,0);
		obj.transform.localScale = new Vector3(1,1,1);
		obj.transform.localEulerAngles = container.transform.localEulerAngles;
		obj.GetComponent<ItemLimitPresentWidget>().Init(Controller,actionController);
		return obj.GetComponent<ItemLimitPresentWidget>();
	}
}
