/*
 * One AbstractPayPlugin subclass per billing channel. Pay starts an order by passing the channel's
 * code for the pay point, looked up in a PaymentSettings table, to
 * PlatformUtil.Platform.Pay_Order. The outcome later reaches PayResult.onPayResult, which calls
 * HandleSuccessCode or HandleFailedCode with the text after '#'. Most failure handlers follow one
 * pattern: parse the code as an integer, map the channel's cancel value to FailCodeEnum.Cancelled
 * (-1), return any other number unchanged, and return NULL (0) for empty or non-numeric text.
 * GetUMengPaySource names the channel for analytics.
 */
using System;
/**
 * Payment
 */
public class PayAnd_FREE : AbstractPayPlugin
{
	public override void Pay(int buyCode)
	{
		// The order name is fixed whatever buyCode is, and every result is handled as accepted or
		// as NULL.
		PlatformUtil.Platform.Pay_Order("paypoint", string.Empty, string.Empty, string.Empty);
	}
	
	public override bool HandleSuccessCode(string code)
	{
		return true;
	}
	
	public override int HandleFailedCode(string code)
	{
		return (int)PayResult.FailCodeEnum.NULL;
	}
	
	public override Payment.UMengPaySource GetUMengPaySource()
	{
		return Payment.UMengPaySource.USER_Free;
	}
}

public class PayAnd_MM : AbstractPayPlugin
{
	/// <summary>
	/// A success result carrying this code is treated as a cancel, so nothing is credited.
	/// </summary>
	public const int ID_BUY_CANCEL = 104;
	public override void Pay(int buyCode)
	{
		// buyCode indexes kPaymentCode directly, so it must be a pay point from 0 to 20. "NA"
		// entries are sent exactly as written.
		PlatformUtil.Platform.Pay_Order(PaymentSettings.kPaymentCode[buyCode], string.Empty, string.Empty, string.Empty);
	}
	
	public override bool HandleSuccessCode(string code)
	{
		bool synchronizedCode = true;
		// Non-numeric codes keep the default true, so only an exact 104 turns a success into a
		// cancel.
		try{
			int ret = Int32.Parse(code);
			if(ret == ID_BUY_CANCEL){
				synchronizedCode = false;				
			}
		}catch(Exception){}
		return synchronizedCode;
	}

	/// <summary>
	/// Unlike most plugins, this one never passes raw codes through. The listed codes become
	/// Cancelled and every other value, parsed or not, becomes NULL: "0" gives -1, "500" gives 0.
	/// </summary>
	public override int HandleFailedCode(string code)
	{
		int failedCode = (int)PayResult.FailCodeEnum.NULL;
		if(!string.IsNullOrEmpty(code))
		{
			try{
				int ret = Int32.Parse(code);
				if(ret == 401 ||  //用户取消操作
					ret == 710 || //取消短信计费
					ret == 1201|| //用户已经取消
					ret == 0 ||	  //用户未初始化
					ret == 1030008 || //用户取消了 某技术盒子支付
					ret == 1090005  //用户选择了返回.
				)
				{	
					failedCode = (int)PayResult.FailCodeEnum.Cancelled;
				}
			}catch(Exception){}
		}
		return failedCode;
	}
	
	public override Payment.UMengPaySource GetUMengPaySource()
	{
		return Payment.UMengPaySource.MM;	
	}
}

public class PayIOS_Appstore : AbstractPayPlugin
{
	/// <summary>
	/// The ordinal values are what the numeric result codes are matched against: Unknown is 0 and
	/// PaymentCancelled is 2.
	/// </summary>
	public enum ErrorCodeEnum
	{
		Unknown = 0,
		ClientInvalid,
		PaymentCancelled,
		PaymentInvalid,
		PaymentNotAllowed,
		StoreProductNotAvailable,
	};
	public override void Pay(int buyCode)
	{
		PlatformUtil.Platform.Pay_Order(PaymentSettings.kIOSAPIDA[buyCode], string.Empty, string.Empty, string.Empty);
	}

	public override bool HandleSuccessCode(string code)
	{
		return true;
	}
	
	public override int HandleFailedCode(string code)
	{
		int failedCode = (int)PayResult.FailCodeEnum.NULL;
		if(!string.IsNullOrEmpty(code))
		{
			try{
				int ret = Int32.Parse(code);
				// "2" gives Cancelled and "5" returns 5. "0" (Unknown) returns 0, which equals
				// FailCodeEnum.NULL.
				if(ret == (int)ErrorCodeEnum.PaymentCancelled)
				{	
					return (int)PayResult.FailCodeEnum.Cancelled;
				}
				return ret;
			}catch(Exception){}
		}
		return failedCode;
	}
	
	public override Payment.UMengPaySource GetUMengPaySource()
	{
		return Payment.UMengPaySource.AppStore;	
	}
}

public class PayAnd_CM : AbstractPayPlugin
{
	public override void Pay(int buyCode)
	{
		// The code from column 1 goes first and the flag from column 0 goes second.
		PlatformUtil.Platform.Pay_Order(PaymentSettings.kCTAppID[buyCode,1], PaymentSettings.kCTAppID[buyCode,0], string.Empty, string.Empty);
	}

	public override bool HandleSuccessCode(string code)
	{
		return true;
	}
	
	public override int HandleFailedCode(string code)
	{
		if(!string.IsNullOrEmpty(code))
		{
			try{
				int ret = Int32.Parse(code);
				// For this channel 3 means cancel: "3" gives -1, "7" gives 7, and "abc" gives 0.
				if(ret == 3)
				{
					return (int)PayResult.FailCodeEnum.Cancelled;	
				}
				return ret;
			}catch(Exception){}
		}
		return (int)PayResult.FailCodeEnum.NULL;
	}
	
	public override Payment.UMengPaySource GetUMengPaySource()
	{
		return Payment.UMengPaySource.USER_CM;	
	}
}

public class PayAnd_QIHOO : AbstractPayPlugin
{
	public override void Pay(int buyCode)
	{}

	public override bool HandleSuccessCode(string code)
	{
		return true;
	}
	
	public override int HandleFailedCode(string code)
	{
		if(!string.IsNullOrEmpty(code))
		{
			try{
				int ret = Int32.Parse(code);
				// A raw -1 already equals Cancelled, so this branch keeps the value unchanged.
				if(ret == -1)
				{
					return (int)PayResult.FailCodeEnum.Cancelled;	
				}
				return ret;
			}catch(Exception){}
		}
		return (int)PayResult.FailCodeEnum.NULL;
	}
	
	public override Payment.UMengPaySource GetUMengPaySource()
	{
		return Payment.UMengPaySource.USER_Qihoo;	
	}
}

public class PayAnd_ZYF : AbstractPayPlugin
{
	public override void Pay(int buyCode)
	{}

	public override bool HandleSuccessCode(string code)
	{
		return true;
	}
	
	public override int HandleFailedCode(string code)
	{
		if(!string.IsNullOrEmpty(code))
		{
			try{
				int ret = Int32.Parse(code);
				if(ret == 3)
				{
					return (int)PayResult.FailCodeEnum.Cancelled;	
				}
				return ret;
			}catch(Exception){}
		}
		return (int)PayResult.FailCodeEnum.NULL;
	}
	
	public override Payment.UMengPaySource GetUMengPaySource()
	{
		return Payment.UMengPaySource.USER_ZYF;	
	}
}

public class PayAnd_CT : AbstractPayPlugin{
	public override void Pay(int buyCode){
		PlatformUtil.Platform.Pay_Order(PaymentSettings.kCTAppIDA[buyCode], string.Empty, string.Empty, string.Empty);
	}
	public override bool HandleSuccessCode(string code){
		return true;
	}
	
	public override int HandleFailedCode(string code){
		if(!string.IsNullOrEmpty(code)) {
			try{
				int ret = Int32.Parse(code);
				// For this channel 10 means cancel.
				if(ret == 10){
					return (int)PayResult.FailCodeEnum.Cancelled;	
				}
				return ret;
			}catch(Exception){}
		}
		return (int)PayResult.FailCodeEnum.NULL;
	}
	
	public override Payment.UMengPaySource GetUMengPaySource(){
		return Payment.UMengPaySource.CT;	
	}
}

// CU优化
public class PayAnd_CU : AbstractPayPlugin{
	public override void Pay(int buyCode){
		// kCmBillingID has a single column, so column 0 holds the billing ID for the pay point.
		PlatformUtil.Platform.Pay_Order(PaymentSettings.kCmBillingID[buyCode, 0], string.Empty, string.Empty, string.Empty);
	}
	public override bool HandleSuccessCode(string code){
		return true;
	}
	
	public override int HandleFailedCode(string code){
		if(!string.IsNullOrEmpty(code)){
			try{
				int ret = Int32.Parse(code);
				if(ret == 3){
					return (int)PayResult.FailCodeEnum.Cancelled;	
				}
				return ret;
			}catch(Exception){}
		}
		return (int)PayResult.FailCodeEnum.NULL;
	}
	
	public override Payment.UMengPaySource GetUMengPaySource()
	{
		return Payment.UMengPaySource.CU;	
	}
}

//支付宝
public class PayAnd_ALIPAY : AbstractPayPlugin{
	/// <summary>
	/// pointNum is ignored. Item name, pay point and price all come from
	/// Payment.getCurrentPayInfo(), with the price written to two decimals from cents: 1299 gives
	/// "12.99", 600 gives "6.00", 5 gives "0.05".
	/// </summary>
	public override void Pay(int pointNum){		
		PlatformUtil.Platform.Pay_Order(BuyInfoModel.GetItemName(Payment.getCurrentPayInfo()), Payment.getCurrentPayInfo().payPoint.ToString(), Payment.getCurrentPayInfo().coinValueCent/100 + "." + (Payment.getCurrentPayInfo().coinValueCent%100).ToString("00"), string.Empty);
	}
	public override bool HandleSuccessCode(string code){
		return true;
	}
	
	public override int HandleFailedCode(string code){
		int failedCode = (int)PayResult.FailCodeEnum.NULL;
		if(!string.IsNullOrEmpty(code))
		{
			try{
				int ret = Int32.Parse(code);
				// 6001 means cancel for this channel.
				if(ret == 6001){
					return (int)PayResult.FailCodeEnum.Cancelled;
				}
				return ret;
			}catch(Exception){}
		}
		return failedCode;
	}
	public override Payment.UMengPaySource GetUMengPaySource()
	{
		return Payment.UMengPaySource.Alipay;	
	}
}

public class PayIOS_KY : AbstractPayPlugin{
	public override void Pay(int buyCode){
	}

	public override bool HandleSuccessCode(string code)
	{
		return true;
	}
	
	/// <summary>
	/// Every failure reports NULL, whatever the code.
	/// </summary>
	public override int HandleFailedCode(string code)
	{
		return (int)PayResult.FailCodeEnum.NULL;
	}

	public override Payment.UMengPaySource GetUMengPaySource()
	{
		return Payment.UMengPaySource.USER_KY;
	}
}

/**
 * Payment
 */
public class Pay_Editor : AbstractPayPlugin
{
	/// <summary>
	/// Skips the platform and at once sends "success" to the onPayResult of the object tagged
	/// ObjPay. Without such an object, nothing is sent and no result ever arrives.
	/// </summary>
	public override void Pay(int buyCode)
	{
		UnityEngine.GameObject obj = UnityEngine.GameObject.FindGameObjectWithTag("ObjPay");
		if(obj)
		{
			obj.SendMessage("onPayResult", "success" );
		}
	}
	
	public override bool HandleSuccessCode(string code)
	{
		return true;
	}
	
	public override int HandleFailedCode(string code)
	{
		// Unlike the other plugins, an empty or non-numeric code throws here rather than yielding
		// NULL.
		return Int32.Parse(code);
	}
	
	public override Payment.UMengPaySource GetUMengPaySource()
	{
		return Payment.UMengPaySource.USER_Editor;
	}
}
