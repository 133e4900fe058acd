using UnityEngine;

public class StoreView : AbstractView
{

	#region 常量池
	#endregion

	#region 变量池
	/// <summary>
	/// 标题条
	/// </summary>
	public TitleBarInfoWidget TitleBar;
	/// <summary>
	/// 组件
	/// </summary>
	public ItemStoreTabWidget[] StoreTabItems;
	/// <summary>
	/// 集装箱锚点
	/// </summary>
	public GameObject CarPortAnchor;
	/// <summary>
	/// Its panel depth is lowered together with the store panel when a result screen is open.
	/// </summary>
	public GameObject PageTable;
	/// <summary>
	/// 所有集装箱
	/// </summary>
	public GameObject[] AllCarPorts;
	/// <summary>
	/// 逻辑视图
	/// </summary>
	public UICenterOnChild table;
	#endregion

	/// <summary>
	/// 创建礼品店窗口后的初始化阶段
	/// </summary>
	void Awake()
	{
		for(int index = 0; index < StoreTabItems.Length; index++)
		{
		}
	}

	void Start()
	{
		UMengConstant.CheckFirstStoreView();
	}

	/// <summary>
	/// 设置切换按钮状态
	/// </summary>
	/// <param name="index">下标</param>
	public void SetSelected(int index)
	{
		// index must lie within StoreTabItems; no bounds check is done.
		StoreTabItems[index].Selected();
	}

	/// <summary>
	/// 注册切换商店视图回调
	/// </summary>
	/// <param name="index">下标</param>
	/// <param name="voidDel">无返回值无输入参数的委托</param>
	public void SetDelegate(int index, UIEventListener.VoidDelegate voidDel)
	{
		StoreTabItems[index].SetDelChange(voidDel);
	}

	/// <summary>
	/// 设置必要的控制类
	/// </summary>
	/// <param name="preController">上层控制类，一般是主界面控制类</param>
	/// <param name="storeAndLevelController">车库界面控制类</param>
	public void SetNeededController(AbstractController preController, CommonController storeAndLevelController)
	{
		// A ResultView on UIRoot means a system screen is open, so both store panels are set to
		// depth 1.
		TitleBar.SetNeededController(preController, storeAndLevelController);
		GameObject go = GameObject.FindGameObjectWithTag("UIRoot");
		// 在系统界面打开情况下
		if(null != go && null != go.GetComponent<ResultView>())
		{
			this.GetComponent<UIPanel>().depth = 1;
			PageTable.GetComponent<UIPanel>().depth = 1;
		}
	}

	/// <summary>
	/// 显示选中商店视图
	/// </summary>
	/// <param name="type">类型</param>
	public void SwitchStorePage(int type)
	{
		// Centering snaps the scroll table to the port for that tab; type must be a valid index
		// into AllCarPorts.
		table.closestObj = AllCarPorts[type].transform;
		table.Recenter();
	}

}
