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
	/// The table holds no entries, so any lookup by id throws.
	/// </summary>
	public static readonly TaskInfo[] taskInfo = new TaskInfo[0];

}
