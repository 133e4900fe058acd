using UnityEngine;

public class TaskView : AbstractView
{
	/// <summary>
	/// 背景遮罩
	/// </summary>
	public GameObject BackgroundMask;
	/// <summary>
	/// 标题
	/// </summary>
	public UILabel TitleLabel;
	/// <summary>
	/// 返回按钮
	/// </summary>
	public ImageButtonWidget BackButton;
	/// <summary>
	/// 任务面板
	/// </summary>
	public UIPanel TaskPanel;
	/// <summary>
	/// 任务组件锚点
	/// </summary>
	public GameObject ItemAnchor;
	/// <summary>
	/// 缩放动画组件
	/// </summary>
	public SwitchScaleWidget[] SwitchScaleWidgets;
	/// <summary>
	/// 返回回调
	/// </summary>
	public UIEventListener.VoidDelegate BackButtonCallback;

	void Awake()
	{
		// Panel position and clip height are scaled by the screen ratio so the list fits screens
		// whose aspect differs from 1080 by 1920.
		TaskPanel.transform.localPosition = Vector3.Scale(TaskPanel.transform.localPosition, new Vector3(1f, Constant.ratio, 1f));
		TaskPanel.clipRange = Vector4.Scale(TaskPanel.clipRange, new Vector4(1f, 1f, 1f, Constant.ratio));
	}

	void Start()
	{
		// Tapping the background mask closes the view the same way the back button does.
		UIEventListener.Get(BackgroundMask).onClick = BackButtonCallback;
		BackButton.SetDelegate(BackButtonCallback);
	}

	/// <summary>
	/// 初始化
	/// </summary>
	/// <param name="refreshView">刷新视图回调</param>
	public void Init(Constant.VoidVoidDelegate refreshView)
	{
		// Creates rows for ids 0 to 17; each id must exist in TaskInfoData.taskInfo.
		for(int index = 0; index < 18; index++)
		{
			ItemTaskWidget.Create(ItemAnchor, index, refreshView);
		}
	}

	/// <summary>
	/// 移出
	/// </summary>
	public void MoveOut()
	{
		foreach(SwitchScaleWidget widget in SwitchScaleWidgets)
		{
			widget.Out();
		}
		TweenAlpha ta = base.gameObject.AddComponent<TweenAlpha>();
		ta.from = 1;
		ta.to = 0;
		// 0.2 s, which TaskController waits for before removing the view.
		ta.duration = 0.2f;
		ta.method = UITweener.Method.EaseOut;
	}
}
