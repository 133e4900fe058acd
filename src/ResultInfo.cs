/// <summary>
/// Carries one race's outcome from the result screen to the after-win screen: the level, chest
/// count, collected coins, record flag and extra coins. coreVal always returns zero and coinVal
/// returns the collected count, so the reward comes from coinCount and extraCoin.
/// </summary>
public class ResultInfo
{
	private LevelInfo _level;
	
	private int _coreCount;
	
	private int _treasureCount = 0;
	
	private int _coinCount = 0;
	
	private bool _isBetterBefore;
	
	private int _extraCoin;
	
	public int coreVal {
		get { return 0; }
	}
	
	public int coinVal {
		get { return _coinCount; }
	}
	
	public LevelInfo level {
		get { return _level; }
		set { _level = value; }
	}
	
	public int coreCount {
		get { return _coreCount; }
		set { _coreCount = value; }
	}
	
	public int treasureCount {
		get { return _treasureCount; }
		set { _treasureCount = value; }
	}
	
	public int coinCount {
		get { return _coinCount; }
		set { _coinCount = value; }
	}
	
	public bool isBetterBefore {
		get { return _isBetterBefore; }
		set { _isBetterBefore = value; }
	}
	
	public int extraCoin {
		get { return _extraCoin; }
		set { _extraCoin = value; }
	}
}
