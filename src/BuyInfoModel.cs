using UnityEngine;

/// <summary>
/// 购买: pays for a BuyInfo and gives the player what it holds. A price in coins or diamonds is
/// taken from the balance here; a price in yuan goes to the payment path.
/// </summary>
public class BuyInfoModel
{
	/// <summary>
	/// With enough coins (pay type 0) or diamonds (pay type 1) the price is taken, the goods are
	/// credited and onDone gets the goods' name. With too few nothing is taken: onFail, or else a
	/// toast, gets the balance less the price (the lack-of-coin case). A kind of goods that
	/// nothing here can hold is not sold.
	/// </summary>
	public static void Buy(BuyInfo buyInfo, int price, AbstractController context, Constant.VoidStringDelegate onDone, Constant.VoidStringDelegate onFail)
	{
		if(buyInfo.PayType != 0 && buyInfo.PayType != 1)
		{
			Pay(buyInfo, context, onDone, onFail);
			return;
		}
		int balance = buyInfo.PayType == 0 ? GameSettings.countCoin : GameSettings.countDiamond;
		if(balance < price)
		{
			if(null != onFail)
			{
				onFail((balance - price).ToString());
			}
			else
			{
				ToastWidget.Toast((balance - price).ToString());
			}
			return;
		}
		if(!Give(buyInfo.tid, buyInfo.CountPerTicket))
		{
			Debug.Log("BuyInfoModel: nothing holds goods of the kind " + buyInfo.tid);
			return;
		}
		if(buyInfo.PayType == 0)
		{
			GameSettings.SubCountCoin(price);
		}
		else
		{
			GameSettings.SubCountDiamond(price);
		}
		if(null != onDone)
		{
			onDone(buyInfo.Name);
		}
	}

	/// <summary>
	/// The payment path: an order in real money is paid through Payment. Paid, the goods are
	/// credited and onDone gets their name; unpaid, nothing is given and onFail, or else a toast,
	/// gets the failure code.
	/// </summary>
	private static void Pay(BuyInfo buyInfo, AbstractController context, Constant.VoidStringDelegate onDone, Constant.VoidStringDelegate onFail)
	{
		payDone = onDone;
		payFail = onFail;
		Payment.Pay(buyInfo, context, OnPayResult);
	}

	private static Constant.VoidStringDelegate payDone;
	private static Constant.VoidStringDelegate payFail;

	/// <summary>
	/// The answer to the order that Pay sent out (Payment.currentPayInfo).
	/// </summary>
	private static void OnPayResult(bool isSuccess, int failedCode)
	{
		if(!isSuccess)
		{
			if(null != payFail)
			{
				payFail(failedCode.ToString());
			}
			else
			{
				ToastWidget.Toast(failedCode.ToString());
			}
			return;
		}
		BuyInfo buyInfo = Payment.currentPayInfo.buyInfo;
		Give(buyInfo.tid, buyInfo.CountPerTicket);
		if(null != payDone)
		{
			payDone(buyInfo.Name);
		}
	}

	/// <summary>
	/// The name of the goods of an order, as the pay channel shows it.
	/// </summary>
	public static string GetItemName(Payment.PayInfo payInfo)
	{
		return payInfo.buyInfo.Name;
	}

	/// <summary>
	/// Credits count of the kind named by type; a car's count is its id, as in the daily rewards.
	/// Goods that nothing here holds (the shop's URD, PNT, CPT and TKT) are not given.
	/// </summary>
	public static bool Give(string type, int count)
	{
		if(type == GameData.ItemTypeEnum.coin.ToString())
		{
			GameSettings.AddCountCoin(count);
		}
		else if(type == GameData.ItemTypeEnum.diamond.ToString())
		{
			GameSettings.AddCountDiamond(count);
		}
		else if(type == GameData.ItemTypeEnum.n2o.ToString())
		{
			GameSettings.AddCountN2O(count);
		}
		else if(type == GameData.ItemTypeEnum.magnet.ToString())
		{
			GameSettings.AddCountMagnet(count);
		}
		else if(type == GameData.ItemTypeEnum.dash.ToString())
		{
			GameSettings.AddCountDash(count);
		}
		else if(type == GameData.ItemTypeEnum.gas.ToString())
		{
			GameSettings.AddCountGas(count);
		}
		else if(type == GameData.ItemTypeEnum.car.ToString())
		{
			CarInfo car = CarInfoManager.GetCarInfoById(count);
			if(null != car)
			{
				car.UnlockCarImmediately(null);
			}
			else
			{
				// A car of the shop that the car table does not hold yet is saved unlocked all the same.
				PlayerPrefs.SetInt(Constant.GetKeyCarLocked(count), -1);
			}
		}
		else
		{
			return false;
		}
		return true;
	}
}
