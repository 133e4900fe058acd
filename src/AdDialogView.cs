using UnityEngine;

/// <summary>
/// Ad dialog showing one product; tapping the background image buys just like the buy button.
/// </summary>
public class AdDialogView : AbstractView
{
	#region 常量池
	#endregion

	#region 变量池
	/// <summary>
	/// 对话框背景图
	/// </summary>
	public UITexture DialogBgSprite;
	/// <summary>
	/// 锚点
	/// </summary>
	public GameObject Panel;
	/// <summary>
	/// 退出按钮
	/// </summary>
	public ImageButtonWidget BackButton;
	/// <summary>
	/// 购买按钮
	/// </summary>
	public ImageButtonWidget BuyButton;
	/// <summary>
	/// 本层控制器
	/// </summary>
	CommonController _storeAndLevelController;
	public UISprite NewIcon;
	/// <summary>
	/// 正在显示商品的数据
	/// </summary>
	public ShopInfo _currentInfo;
	/// <summary>
	/// 购买回调
	/// </summary>
	private UIEventListener.VoidDelegate _buyCallback;
	/// <summary>
	/// 返回回调
	/// </summary>
	private Constant.VoidStringDelegate _backCallback;
	private bool _isEnabled = true;
	#endregion

	#region 公共函数
	/// <summary>
	/// 初始化对话框
	/// </summary>
	/// <param name="buyCallback">购买回调函数</param>
	/// <param name="backCallback">返回回调函数</param>
	/// <param name="currentInfo">商品数据</param>
	public void InitDialog(UIEventListener.VoidDelegate buyCallback, Constant.VoidStringDelegate backCallback, ShopInfo currentInfo) 
	{
		_currentInfo = currentInfo;
		_buyCallback = buyCallback;
		_backCallback = backCallback;
		BuyButton.SetDelegate(buyCallback);
		BackButton.SetDelegate(BackButtonCallback);
		// The background image is wired to the buy callback, not to closing.
		UIEventListener.Get(DialogBgSprite.gameObject).onClick = buyCallback;
	}

	/// <summary>
	/// 返回回调
	/// </summary>
	/// <param name="go">Go.</param>
	private void BackButtonCallback(GameObject go)
	{
		GetComponent<AdDialogController>().Back(go);
	}
	#endregion
	public void MoveOut()
	{
		Panel.GetComponent<SwitchScaleWidget>().Out();
		// 0.2 s fade-out alongside the panel scale-out.
		TweenAlpha ta = base.gameObject.AddComponent<TweenAlpha>();
		ta.from = 1;
		ta.to = 0;
		ta.duration = 0.2f;
		ta.method = UITweener.Method.EaseOut;
	}
}
