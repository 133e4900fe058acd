/// <summary>
/// 支付插件基类: one pay channel of the phone's SDK. Pay sends the order; the SDK answers later
/// through PayResult.onPayResult, whose "#code" the plugin reads.
/// </summary>
public abstract class AbstractPayPlugin
{
	/// <summary>
	/// Sends the order of the given pay point to the SDK.
	/// </summary>
	public abstract void Pay(int buyCode);

	/// <summary>
	/// False when the success code does not count for analytics.
	/// </summary>
	public abstract bool HandleSuccessCode(string code);

	/// <summary>
	/// The failure code, or PayResult.FailCodeEnum.Cancelled when the player cancelled.
	/// </summary>
	public abstract int HandleFailedCode(string code);

	public abstract Payment.UMengPaySource GetUMengPaySource();
}
