using System;

public class TaskInfoModel
{
	public TaskInfoModel()
	{
	}

	/// <summary>
	/// 通过Id获取任务信息
	/// </summary>
	/// <param name="id">Identifier.</param>
	public static TaskInfo GetTaskInfoById(int id)
	{
		// id is used as a raw array index with no bounds check.
		return TaskInfoData.taskInfo[id];
    }

	/// <summary>
	/// 	get the task count wait to get.
	/// </summary>
	/// <returns>The task count wait to get.</returns>
	public static int GetCountWaitToGet()
	{
		int count = 0;
		foreach(TaskInfo info in TaskInfoData.taskInfo)
		{
			// Counts rewards that are ready but not yet claimed.
			if(info.IsComplete == true && info.IsGot == false)
			{
				count++;
			}
		}
		return count;
	}

	

	/// <summary>
	/// 任务完成
	/// </summary>
	/// <param name="scope">范围</param>
	/// <param name="condition">条件</param>
	/// <param name="type">类型</param>
	/// <param name="value">数量</param>
	public static void CompleteTask(string scope, string condition, string type, float? value = null)
	{
		// Matches tasks by scope and type; at most one task is completed per call, the first not yet
		// complete that qualifies in table order.
		foreach(TaskInfo info in TaskInfoData.taskInfo) {
			if (info.Scope.Equals(scope) && info.Type.Equals(type) && !info.IsComplete) {
				// A null value completes the first matching task with no threshold check.
				if(value == null)
				{
					GameSettings.CompletedTask(info);
					break;
				}
				else if(condition.Equals(TaskInfo.ConditionEnum.equal.ToString()) && info.N == value.Value)
				{
					GameSettings.CompletedTask(info);
					break;
				}
				else if(condition.Equals(TaskInfo.ConditionEnum.more.ToString()) && info.N <= value.Value)
				{
					GameSettings.CompletedTask(info);
					break;
				}
			}
		}
	}

	/// <summary>
	/// 关卡结束计数
	/// </summary>
	/// <param name="info">Info.</param>
	/// <param name="scope">Scope.</param>
	/// <param name="condition">Condition.</param>
	/// <param name="type">Type.</param>
	/// <param name="value">Value.</param>
	public static void CompleteTask4Level(LevelInfo info, string scope, string condition, string type, float? value)
	{
		CompleteTask(scope, condition, type, value);
	}
}
