/// <summary>
/// Index constants for the task table; they are not bounds-checked against its length.
/// </summary>
public class TaskInfoData
{
	public const int IDX1 = 0;
	public const int IDX2 = 1;
	public const int IDX3 = 2;
	public const int IDX4 = 3;
	public const int IDX5 = 4;
	public const int IDX6 = 5;
	public const int IDX7 = 6;
	public const int IDX8 = 7;
	public const int IDX9 = 8;
	public const int IDX10 = 9;

	public const int IDX11 = 10;
	public const int IDX12 = 11;
	public const int IDX13 = 12;
	public const int IDX14 = 13;
	public const int IDX15 = 14;
	public const int IDX16 = 15;
	public const int IDX17 = 16;
	public const int IDX18 = 17;
	public const int IDX19 = 18;

	public TaskInfoData()
	{

	}

	/// <summary>
	/// One row per IDX, id = index: (id, scope, description, description i18n id, count i18n id
	/// ({0} = N), type, N, reward type, reward count). The guide task completes when a guide ends,
	/// the medal tasks after a race (medals in that race / all medals), and the level tasks when
	/// the first level, then the last level of each chapter before the exam chapter, is passed (6
	/// levels a chapter).
	/// Built after the saved data loads (MetaData.LoadDatas), since each row reads its saved state.
	/// </summary>
	public static readonly TaskInfo[] taskInfo = new TaskInfo[]
	{
		new TaskInfo(IDX1, "overall", null, 50001, 50101, "guide_base", null, "coin", 2000),
		new TaskInfo(IDX2, "inning", null, 50002, 50102, "medal_amount", 1, "coin", 2000),
		new TaskInfo(IDX3, "inning", null, 50003, 50102, "medal_amount", 2, "coin", 7000),
		new TaskInfo(IDX4, "inning", null, 50004, 50102, "medal_amount", 3, "coin", 12000),
		new TaskInfo(IDX5, "overall", null, 50005, 50103, "medal_amount", 5, "n2o", 3),
		new TaskInfo(IDX6, "overall", null, 50006, 50103, "medal_amount", 10, "n2o", 5),
		new TaskInfo(IDX7, "overall", null, 50007, 50103, "medal_amount", 20, "n2o", 7),
		new TaskInfo(IDX8, "overall", null, 50008, 50103, "medal_amount", 30, "coin", 20000),
		new TaskInfo(IDX9, "overall", null, 50009, 50103, "medal_amount", 40, "diamond", 20),
		new TaskInfo(IDX10, "overall", null, 50010, 50103, "medal_amount", 50, "diamond", 20),
		new TaskInfo(IDX11, "overall", null, 50011, 50104, "level_pass", 0, "diamond", 20),
		new TaskInfo(IDX12, "overall", null, 50012, 50104, "level_pass", 11, "diamond", 20),
		new TaskInfo(IDX13, "overall", null, 50013, 50104, "level_pass", 17, "diamond", 20),
		new TaskInfo(IDX14, "overall", null, 50014, 50104, "level_pass", 23, "diamond", 20),
		new TaskInfo(IDX15, "overall", null, 50015, 50104, "level_pass", 29, "diamond", 20),
		new TaskInfo(IDX16, "overall", null, 50016, 50104, "level_pass", 35, "diamond", 20),
		new TaskInfo(IDX17, "overall", null, 50017, 50104, "level_pass", 41, "diamond", 20),
		new TaskInfo(IDX18, "overall", null, 50018, 50104, "level_pass", 47, "diamond", 20),
		new TaskInfo(IDX19, "overall", null, 50019, 50104, "level_pass", 53, "diamond", 20),
	};

}
