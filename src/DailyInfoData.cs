/// <summary>
/// Holds the day constants and a fixed seven-entry table of daily rewards, indexed 0 to 6. Entries
/// alternate between type index 1 and 3, and the counts of each type rise day by day.
/// </summary>
public class DailyInfoData
{	
	public const int DAY_NONE = 0;
	public const int DAY_ONE = 1;
	public const int DAY_TWO = 2;
	public const int DAY_THREE = 3;
	public const int DAY_FOUR = 4;
	public const int DAY_FIVE = 5;
	public const int DAY_SIX = 6;
	public const int DAY_SEVEN = 7;
	
	//钞票1，氮气3，汽车2
	public static readonly DailyInfo[] DailyWorks = new DailyInfo[]{
		new DailyInfo(0, 60001, "PIC_NA", 1, 2000),
		new DailyInfo(1, 60002, "PIC_NA", 3, 3),
		new DailyInfo(2, 60003, "PIC_NA", 1, 7000),
		new DailyInfo(3, 60004, "PIC_NA", 3, 5),
		new DailyInfo(4, 60005, "PIC_NA", 1, 12000),
		new DailyInfo(5, 60006, "PIC_NA", 3, 7),
		new DailyInfo(6, 60007, "PIC_NA", 1, 20000)
		};
}
