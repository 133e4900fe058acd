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

	public void BuyRequest(GameObject obj){}

	/// <summary>
	/// Stores the unlock flag, shows a toast on the object tagged "ViewActivity", then refreshes
	/// through del, which must be set.
	/// </summary>
	private void BuySuccess(string productId)
	{
		UMengConstant.CheckUnlockLimitPresent();
		PlayerPrefs.SetInt(PREF_KEY_LIMIT_PRESENT_UNLOCK, 1);
		ToastWidget.Toast(GameObject.FindGameObjectWithTag("ViewActivity"),productId);
		del(null);
	}

	public void Init(AbstractController controller,UIEventListener.VoidDelegate actionController)
	{
		m_delegator = controller;
		buyInfo = shopInfo.Info;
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
