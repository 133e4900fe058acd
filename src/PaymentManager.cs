using UnityEngine;

/// <summary>
/// 支付管理: which pay plugin the phone's SDK has active, and the analytics source that payments
/// are tagged with. Pay sends an order in real money through that plugin; PayResult hands the
/// SDK's answer back through CallPayResult.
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

	/// <summary>
	/// 支付信息: the order that is out, as the analytics and the plugins read it.
	/// </summary>
	public class PayInfo
	{
		/// <summary>The pay source's name, in the analytics labels.</summary>
		public string payMethodTag;
		/// <summary>The price in cents of yuan.</summary>
		public int coinValueCent;
		/// <summary>The pay point (PaymentSettings.PayPointNum) that indexes the plugins' pay codes.</summary>
		public int payPoint;
		public BuyInfo buyInfo;
	}

	public delegate void PayResultDelegate(bool isSuccess, int failedCode);

	private const string TAG = "Payment";

	public static AbstractPayPlugin currentPlugin;
	public static PayInfo currentPayInfo;
	public static int currentBuyID;
	private static PayResultDelegate payResultDelegate;

	public static PayInfo getCurrentPayInfo()
	{
		return currentPayInfo;
	}

	/// <summary>
	/// Orders buyInfo, priced in cents of yuan, through the active plugin. The loading dialog stays
	/// up until the SDK answers; then onResult gets the answer once.
	/// </summary>
	public static void Pay(BuyInfo buyInfo, AbstractController context, PayResultDelegate onResult)
	{
		currentPlugin = GetPlugin();
		currentBuyID = buyInfo.BuyId;
		currentPayInfo = new PayInfo();
		currentPayInfo.payMethodTag = currentPlugin.GetUMengPaySource().ToString();
		currentPayInfo.coinValueCent = buyInfo.Price;
		currentPayInfo.payPoint = PaymentSettings.GetPayPointFromBuyID(buyInfo.BuyId);
		currentPayInfo.buyInfo = buyInfo;
		payResultDelegate = onResult;
		Log(TAG, "order " + currentBuyID + " at pay point " + currentPayInfo.payPoint + " by " + currentPayInfo.payMethodTag);
		ComponentConstant.CreateDialogLoading(null, null, context, string.Empty);
		currentPlugin.Pay(currentPayInfo.payPoint);
	}

	/// <summary>
	/// The SDK's answer to the order that is out; a second answer to the same order is dropped.
	/// </summary>
	public static void CallPayResult(bool isSuccess, int failedCode)
	{
		PayResultDelegate onResult = payResultDelegate;
		payResultDelegate = null;
		if(null != onResult)
		{
			onResult(isSuccess, failedCode);
		}
	}

	/// <summary>
	/// The plugin of the SDK's active pay plugin id; WeChat and an unknown id pay through the plain
	/// plugin. Only the Unity editor pays through the editor's plugin, which answers paid.
	/// </summary>
	private static AbstractPayPlugin GetPlugin()
	{
#if UNITY_EDITOR
		return new Pay_Editor();
#else
		switch(CurrentPayment)
		{
			case PAYMENT_MM:
				return new PayAnd_MM();
			case PAYMENT_IOS:
				return new PayIOS_Appstore();
			case PAYMENT_ALIPAY:
				return new PayAnd_ALIPAY();
			default:
				return new PayAnd_FREE();
		}
#endif
	}

	public static void Log(string tag, string msg)
	{
		Debug.Log(tag + ": " + msg);
	}
}
