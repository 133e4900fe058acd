using UnityEngine;

public class TaskController : AbstractController
{
	private TaskView _taskView;
	/// <summary>
	/// Run on back before the view closes.
	/// </summary>
	private Constant.VoidVoidDelegate _completeTask;

	void Awake()
	{
		_taskView = this.GetComponent<TaskView>();
		_taskView.BackButtonCallback = Back;
	}

	void Start()
	{
		UMengConstant.CheckFirstTaskView();
	}

	/// <summary>
	/// Init the specified refreshView and completeTask.
	/// </summary>
	/// <param name="refreshView">Refresh view.</param>
	/// <param name="completeTask">Complete task.</param>
	private void Init(Constant.VoidVoidDelegate refreshView, Constant.VoidVoidDelegate completeTask)
	{
		_completeTask = completeTask;
		_taskView.Init(refreshView);
	}

	/// <summary>
	/// 返回按钮回调
	/// </summary>
	/// <param name="go">Go.</param>
	public override void Back(GameObject go)
	{
		// A further call while the view fades out does nothing.
		if(IsInvoking("BackInvoke"))
		{
			return;
		}
		if(null != _completeTask)
		{
			_completeTask();
		}
		_taskView.MoveOut();
		// The delay matches the 0.2 s fade in TaskView.MoveOut, so the view is removed only after
		// it has faded.
		Invoke("BackInvoke", 0.2f); // 延迟
	}

	/// <summary>
	/// 返回中
	/// </summary>
	protected void BackInvoke()
	{
		Remove();
	}

	/// <summary>
	/// 创建流程
	/// </summary>
	/// <param name="preController">Pre controller.</param>
	/// <param name="refreshView">Refresh view.</param>
	/// <param name="completeTask">Complete task.</param>
	public static AbstractController Create(AbstractController preController, Constant.VoidVoidDelegate refreshView, Constant.VoidVoidDelegate completeTask)
	{
		GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/View/ViewTask"));
		GameObject panelRoot = GameObject.FindGameObjectWithTag("PanelRoot");
		// Unlike the store, the task view becomes a child of PanelRoot.
		go.transform.parent = panelRoot.transform;
		go.transform.localPosition = panelRoot.transform.localPosition;
		go.transform.localScale = panelRoot.transform.localScale;
		go.transform.localEulerAngles = panelRoot.transform.localEulerAngles;
		go.GetComponent<TaskController>().Init(refreshView, completeTask);
		AbstractController taskControl = go.GetComponent<TaskController>();
		preController.PushView(taskControl);
		return taskControl;
	}
}
