/*
 * Builds and drives one row of the task list. Create instantiates the row prefab under the anchor
 * and calls Init, which reads the TaskInfo for that id and puts the row in one of three states.
 * Claimed rows are disabled, and unclaimed incomplete rows show the reward but give no tap
 * response. Complete unclaimed rows are enabled, so a tap runs GetReward, which credits the
 * reward, records the claim, disables the row and refreshes the title bar and the caller's view.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemTaskWidget : AbstractWidget 
{
	/// <summary>
	/// 任务id
	/// </summary>
	private int _taskId;
	/// <summary>
	/// 任务信息
	/// </summary>
	private TaskInfo _taskInfo;
	/// <summary>
	/// 刷新视图回调
	/// </summary>
	private Constant.VoidVoidDelegate _refreshView;

	public UISprite TaskSprite;
	public UILabel TaskDescriptionLabel;
	public UILabel TaskCountLabel;
	public UILabel RewardDescriptionLabel;
	public UISprite RewardTypeSprite;
	public UILabel RewardCountLabel;
	public LabelButtonWidget GetRewardButton;
	public UILabel IsComplete;
	public GameObject IsCompleteBackground;

	public override void Start () {
		base.Start();
	}

	/// <summary>
	/// 禁用
	/// </summary>
	private void Disable()
	{
		// Destroys the reward widgets rather than hiding them, so a row that has been disabled
		// cannot go back to the unclaimed layout.
		GetComponent<UIButtonScale>().enabled = false;
		GetComponent<UIPlaySound>().enabled = false;
		GameObject.Destroy(RewardDescriptionLabel.gameObject);
		GameObject.Destroy(RewardTypeSprite.gameObject);
		GameObject.Destroy(RewardCountLabel.gameObject);
		GetRewardButton.Remove();
		IsComplete.gameObject.SetActive(true);
		IsCompleteBackground.SetActive(true);
		Disabled();
	}

	/// <summary>
	/// 启用
	/// </summary>
	private void Enable()
	{
		GetComponent<UIButtonScale>().enabled = true;
		GetComponent<UIPlaySound>().enabled = true;
		// Shows the reward button that Init hid and registers GetReward as this widget's delegate.
		GetRewardButton.Show();
		SetDelegate(GetReward);
	}

	/// <summary>
	/// 领取奖励
	/// </summary>
	/// <param name="go">Go.</param>
	public void GetReward(GameObject go)
	{
		// The reward is credited and the claim recorded before the row is disabled and the title
		// bar refreshed, so the refresh sees the new totals.
		BuyInfoModel.Give(_taskInfo.RewardType, _taskInfo.RewardCount);
		GameSettings.GotTask(_taskInfo);
		Disable();
		TitleBarInfoWidget.UpdateDataAfterGetReward();
		if(null != _refreshView)
		{
			_refreshView();
		}
	}

	/// <summary>
	/// 初始化
	/// </summary>
	public void Init(int id, Constant.VoidVoidDelegate refreshView)
	{
		_taskInfo = TaskInfoModel.GetTaskInfoById(id);
		_refreshView = refreshView;
		// Scale and sound feedback start off and only Enable turns them on, so rows that cannot be
		// claimed give no tap response.
		GetComponent<UIButtonScale>().enabled = false;
		GetComponent<UIPlaySound>().enabled = false;
		// 设置内容
		TaskSprite.spriteName = _taskInfo.SpriteName;
		TaskDescriptionLabel.text = i18n.GetString(_taskInfo.TaskDescriptionId);
		TaskCountLabel.text = _taskInfo.CountDescription;
		if(_taskInfo.IsGot == true) // 已经领取了
		{
			Disable();
		}
		else // 没有领取
		{
			RewardTypeSprite.spriteName = GameData.DifferentiateIconNamePrefix + _taskInfo.RewardType;
			RewardCountLabel.text = _taskInfo.RewardCount.ToString();
			RewardCountLabel.gameObject.SetActive(true);
			RewardTypeSprite.gameObject.SetActive(true);
			RewardDescriptionLabel.gameObject.SetActive(true);
			GetRewardButton.Hide();
			IsComplete.gameObject.SetActive(false);
			IsCompleteBackground.SetActive(false);
			if(_taskInfo.IsComplete == true) // 已完成
			{
				Enable();
			}
		}
	}

	/// <summary>
	/// 创建实例
	/// </summary>
	public static void Create(GameObject itemAnchor, int taskid, Constant.VoidVoidDelegate refreshView)
	{
		GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/ItemTask"));
		go.transform.parent = itemAnchor.transform;
		// Rows sit 100 units apart going down from the anchor: id 0 is at y 125, id 1 at 25 and id
		// 2 at -75.
		go.transform.localPosition = new Vector3(0, 100 * (1 - taskid) + 25, 0);
		go.transform.localScale = itemAnchor.transform.localScale;
		go.transform.localEulerAngles = itemAnchor.transform.localEulerAngles;
		go.GetComponent<ItemTaskWidget>().Init(taskid, refreshView);
	}
}
