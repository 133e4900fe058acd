using System;

/// <summary>
/// One task definition plus the player's saved completed and claimed flags.
/// </summary>
public class TaskInfo 
{
	/// <summary>
	/// 条件
	/// </summary>
	public enum ConditionEnum
	{
		equal,
		more
	}
	/// <summary>
	/// 任务类型
	/// </summary>
	public enum TypeEnum
	{
		guide_base, // 玩家新手指引进度
		medal_amount, // 玩家当前所拥有的奖章数量
		n2o_distance, // 某局中n2o道具加速的距离计数
		impact_amount, // 某局中撞击敌方的次数
		coin_amount, // 某局玩家所获得的金币
		life_save, // 为玩家提供生命保护的次数
		drift_distance, // 某局中玩家进行漂移飘移的次数
		level_pass, // 玩家通关进度
		car_upgrade, // 玩家赛车升级的次数
	}
	/// <summary>
	/// 范围
	/// </summary>
	public enum ScopeEnum
	{
		inning,
		overall
    }
    
	/// <summary>
	/// 任务Id
	/// </summary>
	private int _taskId;
	/// <summary>
	/// 类型
	/// </summary>
	private string _scope;
	/// <summary>
	/// 任务说明
	/// </summary>
	private string _taskDescription;
	/// <summary>
	/// 任务说明 资源
	/// </summary>
	private int _taskDescriptionId;
	/// <summary>
	/// 数量说明 资源
	/// </summary>
	private int _countDescriptionId;
	/// <summary>
	/// 任务类型
	/// </summary>
	private string _type;
	/// <summary>
	/// 需要的N个阈值 例如 需要的5次
	/// </summary>
	private int _n;
	/// <summary>
	/// 奖励类型
	/// </summary>
	private string _rewardType;
	/// <summary>
	/// 奖励数量
	/// </summary>
	private int _rewardcount;


	private string _spriteName;
	public string SpriteName {
		get
		{
			// The sprite name is worked out once from the task type and cached; an unknown type
			// caches an empty name.
			if(_spriteName == null)
			{
				// _type must not be null, or this throws on first access.
				if(_type.Equals(TaskInfo.TypeEnum.guide_base.ToString()))// 玩家新手指引进度
				{
					_spriteName = "ico_type_guide";
				}
				else if(_type.Equals(TaskInfo.TypeEnum.medal_amount.ToString()))// 玩家所拥有奖章数量
				{
					_spriteName = "ico_type_medal";
				}
				else if(_type.Equals(TaskInfo.TypeEnum.n2o_distance.ToString()))// 某局中n2o道具加速的距离计数
				{
					_spriteName = "ico_type_n2o";
				}
				else if(_type.Equals(TaskInfo.TypeEnum.impact_amount.ToString()))// 某局中撞击敌方的次数
				{
					_spriteName = "ico_mode_impact";
				}
				else if(_type.Equals(TaskInfo.TypeEnum.coin_amount.ToString()))// 某局玩家所获得的金币
				{
					_spriteName = "ico_mode_coin";
				}
				else if(_type.Equals(TaskInfo.TypeEnum.life_save.ToString()))// 为玩家提供生命保护的次数
				{
					_spriteName = "ico_mode_survivor";
				}
				else if(_type.Equals(TaskInfo.TypeEnum.drift_distance.ToString()))// 某局中玩家进行漂移飘移的次数
				{
					_spriteName = "ico_mode_drift";
				}
				else if(_type.Equals(TaskInfo.TypeEnum.level_pass.ToString()))// 玩家通关进度
				{
					_spriteName = "ico_type_level";
				}
				else if(_type.Equals(TaskInfo.TypeEnum.car_upgrade.ToString()))// 玩家赛车升级的次数
				{
					_spriteName = "ico_type_upgrade";
				}
				else
				{
					_spriteName = string.Empty;
				}
			}
			return _spriteName;
		}
	}

	private string _countDescription;
	public string CountDescription {
		get
		{
			// The localized count text is formatted with N once and cached, so later language
			// changes or N updates are not reflected.
			if(_countDescription == null)
            {
                _countDescription = String.Format(i18n.GetString(_countDescriptionId), _n);
                
			}
			return _countDescription;
		}
	}

	/// <summary>
	/// 是否已完成
	/// </summary>
	private bool _isComplete;
	public bool IsComplete {
		get
		{
			return _isComplete;
		}
		set
		{
			_isComplete = value;
		}
	}

	/// <summary>
	/// 是否领取
	/// </summary>
	private bool _isGot;
	public bool IsGot {
		get
		{
			return _isGot;
		}
		set
		{
			_isGot = value;
		}
	}

	/// <summary>
	/// 任务Id
	/// </summary>
	/// <value>The task identifier.</value>
	public int TaskId {
		get {
			return _taskId;
		}
		set {
			_taskId = value;
		}
	}
	/// <summary>
	/// 类型
	/// </summary>
	/// <value>The scope.</value>
	public string Scope {
		get {
			return _scope;
		}
		set {
			_scope = value;
		}
	}
	/// <summary>
	/// 任务说明
	/// </summary>
	/// <value>The task description.</value>
	public string TaskDescription {
		get {
			return _taskDescription;
		}
		set {
			_taskDescription = value;
		}
	}
	/// <summary>
	/// 任务说明 资源Id
	/// </summary>
	public int TaskDescriptionId
	{
		get
		{
			return _taskDescriptionId;
		}
		set
		{
			_taskDescriptionId = value;
		}
	}
	/// <summary>
	/// 数量说明 资源Id
	/// </summary>
	/// <value>The count description identifier.</value>
	public int CountDescriptionId {
		get {
			return _countDescriptionId;
		}
		set {
			_countDescriptionId = value;
		}
	}
	/// <summary>
	/// 任务类型
	/// </summary>
	/// <value>The type.</value>
	public string Type {
		get {
			return _type;
		}
		set {
			_type = value;
		}
	}
	/// <summary>
	/// 需要的N个阈值 例如 需要的5次
	/// </summary>
	/// <value>The n.</value>
	public int N {
		get {
			return _n;
		}
		set {
			_n = value;
		}
	}
	/// <summary>
	/// 奖励 类型
	/// </summary>
	/// <value>The name of the rewardtype.</value>
	public string RewardType {
		get {
			return _rewardType;
		}
		set 
		{
			_rewardType = value;
		}
	}
	/// <summary>
	/// 奖励数量
	/// </summary>
	/// <value>The rewardcount.</value>
	public int RewardCount {
		get {
			return _rewardcount;
		}
		set {
			_rewardcount = value;
		}
	}

	public TaskInfo(int taskId, string scope, string taskDescription, int taskDescriptionId, int countDescriptionId, string type, int? conditionTimes, string rewardType, int rewardcount)
	{
		_taskId = taskId;
		_scope = scope;
		_taskDescription = taskDescription;
		_taskDescriptionId = taskDescriptionId;
		_countDescriptionId = countDescriptionId;
		_type = type;
		// A task without a condition count stores -1 for N.
		_n = conditionTimes == null ? -1 : conditionTimes.Value;
		_rewardType = rewardType;
		_rewardcount = rewardcount;
		// Saved completion and claim state is read at construction, so settings must be available
		// before tasks are built.
		_isComplete = GameSettings.GetTaskCompleted(this);
		_isGot = GameSettings.GetTaskGot(this);
	}
}
