/*
 * Drives the race result screen. Create instantiates the result prefab and calls InitData, which
 * adds one row per racer and works out the player's medals and win from the level's star goals.
 * InitData also saves the play count, medal and best time, completes tasks and reports events. The
 * outcome is gathered in resultInfo, and ClickNext hands it to the after-win screen.
 * ResultAnimationNotify calls ShowViewAfterResult, which enables the buttons and chooses what Back
 * does.
 */
using UnityEngine;

public class ResultController : AbstractController
{

	ResultView viewResult;
	RaceRegister[] allRegisters;
	ItemPlayerResultWidget playerResultWidget;
	ResultInfo resultInfo = new ResultInfo();
	
	/// <summary>
	/// The defaults, false and 0, stand for a loss with no medals until UpdateResultInfo sets them.
	/// </summary>
	bool raceResult;
	int currentMedal;
	
	UIEventListener.VoidDelegate backDelegate;
	
	void Awake ()
	{
		viewResult = GetComponent<ResultView>();
		viewResult.starDelegate = ClickStar;
		viewResult.nextDelegate = ClickNext;
		viewResult.retryDelegate = ClickRetry;
		viewResult.rankDelegate = ClickRank;
		viewResult.backDelegate = ClickBack;
		// The new result screen's buttons: home, the level screen, the race again.
		NewResultView newView = GetComponent<NewResultView>();
		newView.QuitDelegate = ClickBack;
		newView.ChooseLevelDelegate = ClickRank;
		newView.RestartDelegate = ClickRetry;
	}

	void Start ()
	{
		PushView(this);
	}
	
	public override void Update ()
	{
		base.Update();
	}
	
	private void ClickStar(GameObject go)
	{
		viewResult.Show4Gift();
		GiftController.Create(null, this,
			GiftInfoModel.GetSuperGiftInfo(), viewResult.background.depth,
			viewResult.Hide4Gift, viewResult.Hide4Gift,
			viewResult.labelStar.transform.localPosition);
	}

	private void ClickNext(GameObject go)
	{
		ResultAfterWinController.Create(resultInfo);
		// resultInfo is handed over before this controller is removed.
		Remove();
	}
	
	private void ClickHome(GameObject go)
	{
		SceneConstant.ShowCommonScene(0);
	}
	
	private void ClickRetry(GameObject go)
	{
		CarView.carInfoIndex = 3;
		SceneConstant.ShowCommonScene(2);
	}
	
	private void ClickRank(GameObject go)
	{
		SceneConstant.ShowCommonScene(1);
	}
	
	private void ClickBack(GameObject go)
	{
		ClickHome(go);
	}
	
	/// <summary>
	/// Rows are added in the order of allRegisters, each with its index and the total; the view
	/// keeps the row that belongs to the player.
	/// </summary>
	private void InitData(RaceRegister[] allRegisters) {
		this.allRegisters = allRegisters;
		
		for (int i = 0; i < allRegisters.Length; i++) {
			RaceRegister register = allRegisters[i];
			viewResult.AddPlayerResult(register, i, allRegisters.Length);
		}
				
		playerResultWidget = viewResult.PlayerResultWidget;

		InitGameData();
		// Read after InitGameData so that a time just saved is shown; a negative value means there
		// is no record, and the label is not shown.
		float record = GameSettings.GetLevelRecord(resultInfo.level.levelId);
		viewResult.UpdateResult(raceResult, null, record < 0 ? null : Utils.ConvertTime2String(record));
	}
	
	private void InitGameData() {
		LevelInfo currentLevel = LevelInfoManager.GetSelectedLevelInfo();
		
		resultInfo.level = currentLevel;
		// Must run first, because the medal count and win decided here feed the new view, the
		// saved medal, the tasks and resultInfo below.
		UpdateResultInfoRank(currentLevel);
		// The new result screen compares with the old record and medals, so it comes before they are saved.
		GetComponent<NewResultView>().UpdateResult(raceResult, playerResultWidget.Rank, playerResultWidget.Register, allRegisters, GameSettings.GetLevelMedal(currentLevel.levelId) == 0, currentMedal);
		
		GameSettings.AddLevelPlayCount(currentLevel.levelId);
		GameSettings.SetLevelMedal(currentLevel, currentMedal);	
				
		TaskInfoModel.CompleteTask4Level(currentLevel, 
				TaskInfo.ScopeEnum.inning.ToString(), 
				TaskInfo.ConditionEnum.equal.ToString(), 
				TaskInfo.TypeEnum.medal_amount.ToString(), 
				currentMedal);
		
		TaskInfoModel.CompleteTask4Level(currentLevel, 
				TaskInfo.ScopeEnum.overall.ToString(), 
				TaskInfo.ConditionEnum.more.ToString(), 
				TaskInfo.TypeEnum.medal_amount.ToString(), 
				GameSettings.countMedal);
		
        UMengConstant.OnEvent("FPS", string.Format("{0}_FPS_{1}", currentLevel.levelId.FormatDoubleDigit(), UMengConstant.FormatFPS()));
        UMengConstant.OnEvent("Tool", string.Format("{0}_N2_{1}", currentLevel.levelId.FormatDoubleDigit(), playerResultWidget.NumberNOUsed));
        UMengConstant.OnEvent("Tool", string.Format("Race_{0}_Spurt_{1}", currentLevel.levelId.FormatDoubleDigit(), playerResultWidget.NumberSpurtUsed));
        UMengConstant.OnEvent("Tool", string.Format("Race_{0}_Magnet_{1}", currentLevel.levelId.FormatDoubleDigit(), playerResultWidget.NumberNormalBonus));
		
		switch (GameSettings.controlWay) {
		case (int)GameSettings.ControlWayEnum.GRAVITY:
			UMengConstant.OnEvent("Drive", string.Format("{0}_GS", currentLevel.levelId.FormatDoubleDigit()));
			break;
		case (int)GameSettings.ControlWayEnum.KEY:
			UMengConstant.OnEvent("Drive", string.Format("{0}_TS", currentLevel.levelId.FormatDoubleDigit()));
			break;
		default:
			break;
		}
		
		switch (GameSettings.driveView) {
		case (int)GameSettings.DriveViewEnum.STANDARD:
			UMengConstant.OnEvent("Drive", string.Format("{0}_Near", currentLevel.levelId.FormatDoubleDigit()));
			break;
		case (int)GameSettings.DriveViewEnum.OVERLOOK:
			UMengConstant.OnEvent("Drive", string.Format("{0}_Far", currentLevel.levelId.FormatDoubleDigit()));
			break;
		default:
			break;
		}
		
		bool betterBefore = false;	
		
		if (raceResult) {
			TaskInfoModel.CompleteTask4Level(currentLevel, 
				TaskInfo.ScopeEnum.overall.ToString(), 
				TaskInfo.ConditionEnum.equal.ToString(), 
				TaskInfo.TypeEnum.level_pass.ToString(), 
				currentLevel.levelId);
			
			Invoke ("PlayEffectWinInvoke", 1f);
			
			
			float record = GameSettings.GetLevelRecord(currentLevel.levelId);
			// A negative stored record means there is none yet, so the first win always saves its
			// time; after that only a strictly faster time replaces it, e.g. 52.3 against 50.0
			// keeps 50.0.
			if (playerResultWidget.resultTime < record
				|| record < 0) {
					GameSettings.SetLevelRecord(currentLevel.levelId, playerResultWidget.resultTime);
					betterBefore = true;
				}
		}
		
		viewResult.UpdateRecord(betterBefore);
		
		// The after-win screen offers one chest per medal earned.
		resultInfo.treasureCount = currentMedal;
		
		resultInfo.coinCount = playerResultWidget.countCollectorItem;
		resultInfo.isBetterBefore = betterBefore;
	}
	
	protected void PlayEffectWinInvoke() {
		float[] times = ParticleConstant.ShowEffectWin(viewResult.gameObj, viewResult.labelTitle.gameObject);
		viewResult.PlaySoundWin(times);
	}

	private void UpdateResultInfoNumber(LevelInfo level) {		
		UpdateResultInfo(level, playerResultWidget, playerResultWidget.countCollectorItem);
	}
	
	private void UpdateResultInfoRank(LevelInfo level) {
		UpdateResultInfo(level, playerResultWidget, playerResultWidget.resultTime);
	}
	
	private void UpdateResultInfoPickup(LevelInfo level) {
	}
	
	private void UpdateResultInfoBreak(LevelInfo level) {
	}
	
	private void UpdateResultInfoMiaosha(LevelInfo level) {
	}
	
	private void UpdateResultInfoWin(LevelInfo level) {
	}
	
	/// <summary>
	/// The int overloads and the NumberShua variants only mark a non-player as a loss; only the
	/// float overload of UpdateResultInfo counts medals.
	/// </summary>
	private void UpdateResultInfo(LevelInfo level, ItemPlayerResultWidget player, int effectCount) {
		if (player.isPlayer == false) {
			raceResult = false;
			currentMedal = 0;			
		} 
	}
	
	private void UpdateResultInfoNumberShua(LevelInfo level, ItemPlayerResultWidget player, int effectCount) {
		if (player.isPlayer == false) {			
			raceResult = false;
			currentMedal = 0;
		} 
	}
	
	private void UpdateResultInfo(LevelInfo level, ItemPlayerResultWidget player, float effectCount) {
		if (player.isPlayer == false) {
			raceResult = false;
			currentMedal = 0;
		} else {
			// One medal for each star goal met: a time within the goal's time in a timed level, else
			// a place within the goal's rank; any medal passes the level.
			currentMedal = 0;
			// Mode 2 checks only two goals, so it gives at most two medals. For example, rank 2
			// with three goals fails i=0 (2<=1) and passes i=1 and i=2, giving two medals; a timed
			// level with a time of 50 and goals 40, 55 and 70 also gives two.
			for (int i = 0; i < (level.ModeInfo.ModeType == 2 ? 2 : 3); i++) {
				if (level.ModeInfo.ModeType == 1 ? effectCount <= level.starTimes[i] : player.Rank <= i + 1) {
					currentMedal++;
				}
			}
			raceResult = currentMedal > 0;
		}
	}
	
	private void UpdateResultInfoNumberShua(LevelInfo level, ItemPlayerResultWidget player, float effectCount) {
		if (player.isPlayer == false) {
			raceResult = false;
			currentMedal = 0;
		} 
	}
	
	public void ShowViewAfterResult() {
		GuideConstant.FinishGuideOne();
		
		if (raceResult) {
			// Until this runs backDelegate is null and Back does nothing; after a win Back goes on
			// to the after-win screen, after a loss to the level screen.
			backDelegate = ClickNext;
			viewResult.EnableAllButton();
		} else {
			backDelegate = ClickRank;
			viewResult.ShowViewAfterLose(resultInfo.level);
		}
	}
	

	
	public override void Back(GameObject go)
	{
		if (backDelegate != null) {
			backDelegate(go);
		}
	}

	public static AbstractController Create(RaceRegister[] registers) {
		// Instantiate runs Awake on an active prefab, so viewResult is set before InitData uses
		// it, while Start has not yet pushed the view.
		GameObject go = Instantiate(Resources.Load("Prefab/View/NewViewResult")) as GameObject;
		go.GetComponent<ResultController>().InitData(registers);
		return go.GetComponent<ResultController>();
	}
	
}
