using UnityEngine;

/// <summary>
/// 支付管理: which pay plugin the phone's SDK has active, and the analytics source that payments
/// are tagged with.
/// </summary>
public class Payment
{
	/// <summary>
	/// Analytics source of a payment, sent as an int with each UMeng pay event.
	/// </summary>
	public enum UMengPaySource
	{
		Alipay,
		AppStore,
		CT,
		CU,
		MM,
		USER_CM,
		USER_Editor,
		USER_Free,
		USER_KY,
		USER_Qihoo,
		USER_ZYF
	}

	// Pay plugin ids, as the SDK reports its active plugin (Pay_GetActivePluginID). 0: none.
	public const int PAYMENT_MM = 1;
	public const int PAYMENT_IOS = 2;
	public const int PAYMENT_ALIPAY = 3;
	public const int PAYMENT_WECHAT = 4;

	/// <summary>
	/// The active pay plugin id, asked of the SDK each time.
	/// </summary>
	public static int CurrentPayment
	{
		get { return PlatformUtil.GetPayWay(); }
	}

	/// <summary>
	/// The analytics source of the current payment. WeChat and an unknown or absent plugin have no
	/// source of their own and count as USER_Free.
	/// </summary>
	public static UMengPaySource GetPaySource()
	{
		switch(CurrentPayment)
		{
			case PAYMENT_MM:
				return UMengPaySource.MM;
			case PAYMENT_IOS:
				return UMengPaySource.AppStore;
			case PAYMENT_ALIPAY:
				return UMengPaySource.Alipay;
			default:
				return UMengPaySource.USER_Free;
		}
	}

	public static void Log(string tag, string msg)
	{
		Debug.Log(tag + ": " + msg);
	}
}
