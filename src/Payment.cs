/*
 * Lookup tables that turn a purchasable item into each billing channel's order code, plus the
 * object that receives payment results. PaymentSettings.PayPointNum numbers the items 0 to 20, and
 * those numbers index every per-channel array, while GetPayPointFromBuyID turns a game buy ID into
 * such a pay point. PayResult.onPayResult takes the channel's result string and asks
 * Payment.currentPlugin to interpret any code after '#'. It then sends analytics events, records
 * the first charge, and finally hands success and a failure code to Payment.CallPayResult.
 * Payment.currentPayInfo and Payment.currentBuyID must already be set when a result arrives,
 * because the events read them.
 */
using UnityEngine;
using System;

/// <summary>
/// Every per-channel table here is indexed by a PayPointNum value, so row order must follow the
/// enum: inserting a row in the middle shifts every later item onto the wrong code.
/// </summary>
public class PaymentSettings {
   
	// MM
	// Payment Point ID -> PaymentCode
	public static string[] kPaymentCode = new string[] { "30000928619601",	//1(4Coin) 
															"30000928619602",	//2(20Coin)
															"30000928619603",	//3(50Coin)
															"30000928619604",	//4(10N2O)
															"30000928619605",	//5(50N2O)
															"30000928619606",	//6(150N2O)
															"30000928619607",	//7(Psch911)
															"30000928619608",	//8(ttv8)
															"30000928619609",	//9(MSRT)
															"30000928619610",	//10(Ferraril)
															"30000928619611",	//11(Lambo750)
															"30000928619612",	//12(McLarenP1)
															"30000928619613",	//13(LamboVen)
															"30000928619614",	//14(Pagani)
															"30000928619615",	//15(Konei)
															"NA",	//16(Classic)
															"NA",	//17(Precious)
															"NA",	//18(Honourable)
															"NA",	//19(All)
															"NA",	//20(LYKan)
															"NA"	//21(Shelby)
	};
	// CU
	// PointID -> cm_billing_id 
	public static string[,] kCmBillingID = new string[,]{ {"001"}, //coin4,  
														  {"002"}, //coin20,
														  {"003"}, //coin50,
														  {"004"}, //10N2O,
														  {"005"}, //50N2O,
														  {"006"}, //150N2O,
														  {"007"}, //psch911,
														  {"008"}, //ttv8,
														  {"009"}, //MSRT,
														  {"010"}, //ferraril
														  {"011"}, //lambo750,
														  {"012"}, //mclarenp1,
														  {"013"}, //lamboven,
														  {"014"}, //pagani,
														  {"015"}, //konei
														  {"016"}, //Classic
														  {"017"}, //Precious
														  {"018"}, //Honourable
														  {"019"}, //All
														  {"NA"}, //NB
														  {"NA"} //PNT3
															};
	
	// CT
	// PointID -> appID
	public static string[] kCTAppIDA = new string[] {
	    "TOOL1", //1(4Coin)
	    "TOOL2", //2(20Coin)
	    "TOOL3", //3(50Coin)
	    "TOOL4", //4(10N2O)
	    "TOOL5", //5(50N2O)
	    "TOOL6", //6(150N2O)
	    "TOOL7", //7(Psch911)
	    "TOOL8", //8(ttv8)
	    "TOOL9", //9(MSRT)
	    "TOOL10", //10(Ferraril)
	    "TOOL11", //11(Lambo750)
	    "TOOL12", //12(McLarenP1)
	    "TOOL13", //13(LamboVen)
	    "TOOL14", //14(Pagani)
	    "TOOL15", //15(Konei)
	"TOOL16", //16(Classic)
	"TOOL17",       //17(Precious)
		"TOOL18",       //18(Honourable)
		"TOOL19" ,      //19(All)
		"NA", //20(LYKan)
		"NA" //21(Shelby)
	};

	/// <summary>
	/// Each row holds a flag in column 0 and a code in column 1. PayAnd_CM sends column 1 as the
	/// first Pay_Order argument and column 0 as the second, using the pay point as the row index.
	/// </summary>
	public static string[,] kCTAppID = new string[,] {
		{"true", "001"}, //coin4,  
		{"true", "002"}, //coin20,
		{"true", "003"}, //coin50,
		{"true", "004"}, //10N2O,
		{"true", "005"}, //50N2O,
		{"true", "006"}, //150N2O,
		{"true", "007"}, //psch911,
		{"true", "008"}, //ttv8,
		{"true", "009"}, //MSRT,
		{"true", "010"}, //ferraril
		{"true", "011"}, //lambo750,
		{"true", "012"}, //mclarenp1,
		{"true", "013"}, //lamboven,
		{"true", "014"}, //pagani,
		{"true", "015"}, //konei
		{"true", "016"}, //ClassicPaint
		{"true", "017"}, //PreciousPaint
		{"true", "018"}, //HonourablePaint
		{"true", "019"}, //AllPaint
		{"true", "NA"}, //NB
		{"true", "NA"} //PNT3
	};
	

	// WM
	// Key -> PointID
	public static string[] kWoStoreCode = new string[] {
		"30000900575901", //1(4Coin)
			"30000900575902", //2(20Coin)
			"30000900575903", //3(50Coin)
			"30000900575904", //4(10N2O)
			"30000900575905", //5(50N2O)
			"30000900575906", //6(150N2O)
			"30000900575907", //7(Psch911)
			"30000900575908", //8(ttv8)
			"30000900575909", //9(MSRT)
			"30000900575910", //10(Ferraril)
			"30000900575911", //11(Lambo750)
			"30000900575912", //12(McLarenP1)
		"30000900575901", // 13, Lambo Huracan
		"30000900575902", // 14, Pagani Sava
		"30000900575903", // 15, Koenigsegg Agera R
		"30000900575904", // 16, Classic Pack
		"30000900575905", // 17, Precious Pack
		"30000900575906", // 18, Honourable Pack
		"30000900575907", // 19, AllPaint Pack

	};

	//AppStore: IAP Product ID
	public static string[] kIOSAPIDA = new string[] {
		"com.elmetor.d2.coin1",	//1(4Coin)
		"com.elmetor.d2.coin2",	//2(20Coin)
		"com.elmetor.d2.coin3",	//3(50Coin)
		"com.elmetor.d2.n2o1",	//4(10N2O)
		"com.elmetor.d2.n2o2",	//5(50N2O)
		"com.elmetor.d2.n2o3",	//6(150N2O)
		"com.elmetor.d2.psch911",	//7(Psch911)
		"com.elmetor.d2.astnv8",	//8(TTV8)
		"com.elmetor.d2.msrt",	//9(MSRT)
		"com.elmetor.d2.ferrarila",	//10(Ferraril)
		"com.elmetor.d2.lambo750",	//11(Lambo750)
		"com.elmetor.d2.mclarenp1",	//12(McLarenP1)
		"com.elmetor.d2.lamboven",	//13(LamboVen)
		"com.elmetor.d2.pagani",	//14(Pagani)
		"com.elmetor.d2.konei",	//15(Konei)
		"com.elmetor.d2.pnt2",  //16(Classic)
		"com.elmetor.d2.pnt3",//17(Precious)
		"com.elmetor.d2.pnt4",//18(Honourable)
		"com.elmetor.d2.pntall",//19(All)
		"com.elmetor.d2.lykan",  //20(LYKan)
		"com.elmetor.d2.shelby"  //21(Shelby)
	};

	/// <summary>
	/// Rows are {buyID, pay point}. Buy IDs are sparse and not sorted (49 to 52 come before 20 and
	/// 21), so lookups must scan every row rather than index by buy ID.
	/// </summary>
	private static readonly int[,] kBuyIDMapping = new int[,]{
			// coin
			{0, (int)PayPointNum.COIN_4},
			{1, (int)PayPointNum.COIN_20},
			{2, (int)PayPointNum.COIN_50},
			// n2o
			{3, (int)PayPointNum.N2O_10},
			{4, (int)PayPointNum.N2O_50},
			{5, (int)PayPointNum.N2O_150},
			// car
			{8,(int)PayPointNum.CAR_PSCH911},
			{10,(int)PayPointNum.CAR_ASTNV8},
			{11,(int)PayPointNum.CAR_MSRT},
			{13,(int)PayPointNum.CAR_FERRARILA},
			{14,(int)PayPointNum.CAR_LAMBO750},
			{15,(int)PayPointNum.CAR_MCLARENP1},
			{16,(int)PayPointNum.CAR_LAMBOVEN},
			{17,(int)PayPointNum.CAR_PAGANI},
			{18,(int)PayPointNum.CAR_KONEI},
			{49,(int)PayPointNum.PAINT_CLASSIC},
			{50,(int)PayPointNum.PAINT_PRECIOUS},
			{51,(int)PayPointNum.PAINT_HONOURABLE},
			{52,(int)PayPointNum.PAINT_ALL},
			{20,(int)PayPointNum.CAR_LYKAN},
			{21,(int)PayPointNum.CAR_SHELBY},
	};

	public static int GetPayPointFromBuyID(int buyID) {
		// Length counts all 42 cells of this 21x2 array, so Length / 2 is the row count. For
		// example, buyID 13 matches row 9 and returns 9, CAR_FERRARILA.
		for (int i = 0; i < kBuyIDMapping.Length / 2; ++i) {
			if (kBuyIDMapping[i, 0] == buyID)
				return kBuyIDMapping[i, 1];
		}
		// No matching row returns 0, the same value as COIN_4, so a caller cannot tell an unknown
		// buyID from the 4-coin item by the result alone.
		return 0;
	}

	/// <summary>
	/// The values double as row indexes into kPaymentCode, kCmBillingID, kCTAppIDA, kCTAppID and
	/// kIOSAPIDA. New members must be appended at the end, and each of those tables extended in
	/// step.
	/// </summary>
	public enum PayPointNum
	{
		COIN_4 = 0,
		COIN_20,
		COIN_50,
		N2O_10,
		N2O_50,
		N2O_150,
		CAR_PSCH911,
		CAR_ASTNV8,
		CAR_MSRT,
		CAR_FERRARILA,
		CAR_LAMBO750,
		CAR_MCLARENP1,
		CAR_LAMBOVEN,
		CAR_PAGANI,
		CAR_KONEI,
		PAINT_CLASSIC,
		PAINT_PRECIOUS,
		PAINT_HONOURABLE,
		PAINT_ALL,
		CAR_LYKAN,
		CAR_SHELBY,
	};
};

public class PayResult : MonoBehaviour
{
	/// <summary>
	/// Failure codes passed to Payment.CallPayResult. NULL means no specific failure code, and
	/// Cancelled means the user backed out. Plugins return other channel codes unchanged, so
	/// positive values also reach the callback.
	/// </summary>
	public enum FailCodeEnum
	{
		NULL = 0,
		Cancelled = -1,
		LACK_COIN = -2,
	};
	
	/// <summary>
	/// Prefix for the Payment.Log calls below.
	/// </summary>
	private static string TAG = "PayResult";
	
	/// <summary>
	/// The result string starts with "success" or else counts as a failure, and may carry a channel
	/// code after '#', for example "success#104" or "fail#6001".
	/// </summary>
	public void onPayResult(string results)
	{		
		Payment.Log(TAG, "onPayResult entry:" + results + "coin:" + GameSettings.countCoin);
		
		// Open loading dialogs are closed before the result is examined, so they come down on
		// success and failure alike.
		GameObject[] objs = GameObject.FindGameObjectsWithTag("DialogLoading");
		foreach(GameObject obj in objs)
			obj.GetComponent<DialogLoadingController>().Close();
		
		bool isSuccess = false;
		// Stays NULL unless a '#' code changes it. A bare "fail" therefore reports failure with
		// code 0 and sends no analytics event.
		int failedCode = (int)FailCodeEnum.NULL;
		if(results.StartsWith("success"))
		{
			//支付成功
			bool synchronizedCode = true;
			if(results.Contains("#"))
			{
				// Everything after the first '#' is the code: "success#104" yields "104", and any
				// later '#' characters stay inside the code.
				string code = results.Substring(results.IndexOf('#') + 1);
				synchronizedCode = Payment.currentPlugin.HandleSuccessCode(code);
				// A success code that the plugin refuses (MM's ID_BUY_CANCEL) is a cancel: nothing is paid.
				failedCode = synchronizedCode ? failedCode : (int)FailCodeEnum.Cancelled;
			}
			// Analytics and the first-pay event need both an accepted code and
			// Constant.synchronize_new_API. A success result without '#' counts as accepted.
			synchronizedCode = synchronizedCode && Constant.synchronize_new_API;
			if(synchronizedCode){
				// coinValueCent / 100 is integer division, so 1299 cents reports 12 and any amount
				// under 100 cents reports 0.
				UMengConstant.Pay(Payment.currentPayInfo.coinValueCent / 100, 1);
				UMengConstant.OnEvent("Pay", string.Format("{0}_PayOK_{1}", Payment.currentPayInfo.payMethodTag, Payment.currentBuyID));
				// An isCharged value of -1 is treated as "not yet charged". The FirstPay event
				// pads the level to five digits (7 becomes "00007"), and then
				// GameSettings.Charged() is called.
				if(GameSettings.isCharged == -1){
					//首充
					UMengConstant.OnEvent("FirstPay", string.Format("{0}_{1}", string.Format("{0:d5}", GameSettings.maxRaceLevelPassed), Payment.currentPayInfo.payMethodTag));
					//首充成功.
					GameSettings.Charged();
				}				
			}else if(failedCode == (int)FailCodeEnum.NULL){
				// Reached when the code was accepted but the synchronize flag is off. The first
				// charge is still recorded here; only the analytics events are skipped.
				if(GameSettings.isCharged == -1){
					GameSettings.Charged();					
				}
			}
			// A success string counts as success only if the plugin did not turn it into
			// Cancelled.
			isSuccess = failedCode == (int)FailCodeEnum.NULL;
		}
		else
		{
			//支付失败
			isSuccess = false;
			//添加失败信息码
			if(results.Contains("#"))
			{
				string code = results.Substring(results.IndexOf('#') + 1);
				// The plugin maps the channel's raw code to a FailCodeEnum value or returns it
				// unchanged, for example "fail#6001" under the Alipay plugin becomes -1.
				failedCode = Payment.currentPlugin.HandleFailedCode(code);
				// Cancellations are logged as PayCancel. Any other code is logged as PayFail, plus
				// a per-buy event that carries the code.
				if(failedCode != (int)FailCodeEnum.Cancelled){
					UMengConstant.OnEvent("Pay", string.Format("{0}_PayFail_{1}", Payment.currentPayInfo.payMethodTag, Payment.currentBuyID));
					UMengConstant.OnEvent(string.Format("PayFail_{0}", Payment.currentBuyID), failedCode.ToString());
				}
				else
				{
					UMengConstant.OnEvent("Pay", string.Format("{0}_PayCancel_{1}", Payment.currentPayInfo.payMethodTag, Payment.currentBuyID));	
				}
				Debug.Log("code : " + code + "; failedCode : " + failedCode);
			}				
		}
		Payment.Log(TAG, "onPayResult entry:" + isSuccess + ", " + failedCode + ",coin:" + GameSettings.countCoin);
		// CallPayResult runs only after the charge flag and analytics are updated. The coin count
		// is logged before and after it to show its effect.
		Payment.CallPayResult(isSuccess, failedCode);
		Payment.Log(TAG, "onPayResult after:" + isSuccess + ", " + failedCode + ",coin:" + GameSettings.countCoin);
		
	}
}
