/*
 * Runs the after-win reward screen. Init credits the race's coins to the saved total and builds
 * three chest slots plus a fourth, priced chest, and Invoke times the rest. After a delay scaled
 * by the chest count, UpdateCoinInvoke marks the chests shown and starts the coin count-up, which
 * Update animates frame by frame. Opening the last active chest enables and shows the buttons and
 * may start a guide or the gift offer.
 */
using UnityEngine;
using System.Collections.Generic;

public class ResultAfterWinView : AbstractView {
	private const float DURATION_MOVE_NUMBER = 1.0f;
	private float timerUpdateNumber;
	/// <summary>
	/// Non-null only while a count-up runs; Update clears it when the second is up, which ends the
	/// animation.
	/// </summary>
	private int? startNumber;
	private int offset;
	private int tempNumber;
	/// <summary>
	/// endNumber is the saved total after the race's coins are added; tempNumber is where the next
	/// count-up starts and, once one begins, where it ends.
	/// </summary>
	private int endNumber;

	private ResultInfo resultInfo;
	private int number;
	/// <summary>
	/// Counts the chests opened so far; IsTreasureAllOpened compares it with
	/// resultInfo.treasureCount.
	/// </summary>
	private int activeTreasureCount = 0;
	
	private List<ItemResultAwardTreasureWidget> treasureWidgets;
	private ItemResultAwardTreasureWidget beaconWidget;
	
	public GameObject gameObj;
	public UITexture background;
	public UILabel labelTitle;
	public UILabel labelAwardTip; //实物任务奖励
	public List<GameObject> particles;
	public UILabel labelCurRewardTitle; //本关奖励
	public UILabel labelCoin;
	public UILabel labelCurrentCoin; //当前钞票
	public GameObject treasureRoot;
	public GameObject beaconRoot;
	public LabelButtonWidget btnViewGift;
	public LabelButtonWidget btnViewRank;
	
	public UIEventListener.VoidDelegate btnGiftDelegate;

	public UIEventListener.VoidDelegate btnRankDelegate;
	
	public Constant.VoidVoidDelegate afterShowFinishDelegate;
	
	// Runs once the chests have been shown, as the coin update starts; the reward guide sets it,
	// and set after that it runs at once.
	public Constant.VoidVoidDelegate treasureFinishDelegate {
		get { return treasureFinish; }
		set {
			treasureFinish = value;
			if (treasuresShown) {
				value();
			}
		}
	}
	private Constant.VoidVoidDelegate treasureFinish;
	private bool treasuresShown;
	
	void Awake() {
		// Every entry in particles must carry an AudioSource, or GetComponent returns null and the
		// volume write throws.
		if (GameSettings.soundSwitch == (int)GameSettings.SwitchEnum.OFF) {
           foreach(GameObject item in particles) {
           	  item.GetComponent<AudioSource>().volume = 0.0f;
           }
		}
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Each frame eases from startNumber by offset over DURATION_MOVE_NUMBER seconds; when the
		// time is up the label snaps to the exact tempNumber, because the eased value is rounded.
		if (startNumber != null) {
			timerUpdateNumber += Time.deltaTime;
			if (timerUpdateNumber < DURATION_MOVE_NUMBER)  {
				labelCurrentCoin.text = Mathf.RoundToInt(
					Easing.Linear(timerUpdateNumber, (int)startNumber, offset, DURATION_MOVE_NUMBER)
					).ToString();
			}
			else {
				labelCurrentCoin.text = tempNumber.ToString();
				timerUpdateNumber = 0.0f;
				startNumber = null;
			}
		}
	}
	
	public void Init(ResultInfo info) {
		resultInfo = info;
		InitBackground();
		InitResultAward();
		InitTreasureWidgets();
		
		// The delegates are passed by value, so they must be assigned before Init; a later
		// assignment to the fields does not reach the buttons.
		btnViewGift.SetDelegate(btnGiftDelegate);
		btnViewRank.SetDelegate(btnRankDelegate);
	}
	
	private void InitBackground() {
		int treasureCount = resultInfo.treasureCount;
		// With three or more chests every particle is kept and the reward title is removed;
		// otherwise particles from the chest count on are destroyed, e.g. one chest keeps only
		// particles[0].
		if (treasureCount >= 3) {
			Object.Destroy(labelCurRewardTitle.gameObject);
			return;
		}
		
		for (int i = treasureCount; i < particles.Count; i++) {
			Object.Destroy(particles[i]);
		}
	}
	
	private void InitResultAward() {
		int coreVal = resultInfo.coreVal;
		int coinVal = resultInfo.coinVal;
		int extraCoin = resultInfo.extraCoin;
		
		// Adds number, the race's coins, to the saved coin total when the view is set up; the
		// count-up then runs from the old total to the new one.
		number = coreVal + coinVal + extraCoin;
		labelCoin.text = number.ToString();
		tempNumber = GameSettings.countCoin;
		labelCurrentCoin.text = tempNumber.ToString();
		GameSettings.AddCountCoin(number);
		endNumber = GameSettings.countCoin;
		// The count-up waits 0.42 s per chest, e.g. 1.26 s for three; with no chests the delay is
		// zero.
		Invoke("UpdateCoinInvoke", 0.42f * resultInfo.treasureCount);
	}
	
	protected void UpdateCoinInvoke() {
		// Set before the delegate runs, so a guide that assigns treasureFinishDelegate later gets
		// it run at once.
		treasuresShown = true;
		if (treasureFinishDelegate != null) {
			treasureFinishDelegate();
		}
		if(resultInfo.coreVal > 0) {
			UpdateCoinCount();

		}
		
		// Later count-ups are staggered one second apart: race coins at 1 s and extra coins at 2
		// s, or extra coins at 1 s when there are no race coins.
		float num = 1.0f;
		if(resultInfo.coinVal > 0) {
			Invoke("ShowResultAwardBreak", num);
			num ++ ;
		}
		if(resultInfo.extraCoin > 0) {
			Invoke("ShowResultAwardPickup", num);
			num ++ ;
		}
	}
	
	private void InitTreasureWidgets() {
		treasureWidgets = new List<ItemResultAwardTreasureWidget>();
		
		bool activeState = false;
		TreasureInfo info = null;
		Constant.VoidVoidDelegate del = null;
		
		// The chests' groups rise with the chapter: T_1 to T_5, and T_D_1 to T_D_5 for the priced one.
		int tier = Mathf.Min(resultInfo.level.chapter + 1, 5);
		
		// All three slots are always created; slots past treasureCount are inactive, with no info
		// and no open callback. A null widget is left out, so the list can hold fewer than three.
		for (int i = 0; i < 3; i++) {
			if (i < resultInfo.treasureCount) {
				activeState = true;
				info = TreasureInfoModel.GetTreasureInfo("T_" + tier);
				del = OpenTreasure;
			}
			else {
				activeState = false;
				info = null;
				del = null;
			}
			
			ItemResultAwardTreasureWidget widget = ItemResultAwardTreasureWidget
				.Create(gameObject.GetComponent<ResultAfterWinController>(), 
					beaconRoot, 
					i, 
					activeState, 
					info,
					resultInfo.level,
					del
					);
			if (null != widget) {
				treasureWidgets.Add(widget);
			}
		}

		// The priced chest is always active, sits in slot 3 and gets no open callback, so it never
		// counts toward IsTreasureAllOpened.
		activeState = true;
		info = TreasureInfoModel.GetTreasureInfo("T_D_" + tier);
		del = null;
		
		beaconWidget = ItemResultAwardTreasureWidget
			.Create(gameObject.GetComponent<ResultAfterWinController>(), 
				beaconRoot, 
				3, 
				activeState, 
				info,
				resultInfo.level,
				del
				);
	}
	
	public bool IsTreasureAllOpened() {
		// With no chests this is already true.
		return activeTreasureCount >= resultInfo.treasureCount;
	}
	
	private void OpenTreasure() {
		// Called for each opened active chest; the call that reaches treasureCount, and any call
		// after it, enables and shows the buttons and runs afterShowFinishDelegate.
		activeTreasureCount ++;
		
		if (IsTreasureAllOpened()) {
			if (GuideConstant.NeedShowGuideThree()) {
				btnViewGift.Disabled(false);
				btnViewRank.Disabled(false);

				ResultRewardGuide4Assistant.Create(gameObj, background.depth);
			}
			else if (GiftInfoModel.NeedShowGift(resultInfo.level, true)) {
				btnViewGift.Disabled(false);
				btnViewRank.Disabled(false);
				
				// The buttons are enabled again 2.2 s later: 2 s until ShowGift, then 0.2 s until
				// ShowGiftInvoke.
				Invoke("ShowGift", 2.0f);
			}

			btnViewGift.Show();
			btnViewRank.Show();

			if (afterShowFinishDelegate != null) {
				afterShowFinishDelegate();
			}
		}
	}
	
	protected void ShowGift() {
		Invoke("ShowGiftInvoke", 0.2f);
	}
	
	protected void ShowGiftInvoke() {
		btnViewGift.Enabled(false);
		btnViewRank.Enabled(false);
	}
	
	private void UpdateCoinCount() {
		UpdateCoin();
	}
	
	protected void ShowResultAwardBreak() {
		UpdateCoin();
	}
	
	protected void ShowResultAwardPickup() {
		UpdateCoin();
	}
	
	protected void ShowResultAwardAddition() {
		UpdateCoin();
	}
	
	

	private void UpdateCoin() {
		// Each call starts a fresh one-second count from the last target to endNumber. For
		// example, an old total of 500 and an endNumber of 800 give start 500 and offset 300; a
		// second call then starts at 800 with offset 0, so the label holds still.
		timerUpdateNumber = 0.0f;
		startNumber = tempNumber;
		tempNumber = endNumber;
		offset = tempNumber - startNumber.Value;
	}
	
	public void ShowGuideResultReward(string methodName) {
		// Unity's Invoke looks methodName up by name on this component, so it must match one of
		// the Invoke methods below; the delay is half a second per chest widget, e.g. 1.5 s for
		// three.
		foreach (ItemResultAwardTreasureWidget one in treasureWidgets) {
			one.Disabled();
		}
		beaconWidget.Disabled();

		Invoke(methodName, 0.5f * treasureWidgets.Count);
	}
	
	protected void ShowGuideResultRewardInvoke() {
		ResultRewardGuide.Create(gameObj, background.depth);
		EnabledTreasures();
	}
	
	protected void ShowGuideResultReward4AssistantInvoke() {
		ResultRewardGuide4Assistant.Create(gameObj, background.depth);
		EnabledTreasures();
	}
	
	protected void ShowGuideSimpleResultWinInvoke() {
		// EnabledTreasures is handed to the guide as its callback and is also run at once.
		SimpleResultWinGuide.Create(gameObj, background.depth, this, 
		                            new Constant.VoidVoidDelegate(EnabledTreasures));
		EnabledTreasures();
	}
	
	protected void EnabledTreasures() {
		foreach (ItemResultAwardTreasureWidget one in treasureWidgets) {
			one.Enabled();
		}
		beaconWidget.Enabled();
	}
	
	public List<ItemResultAwardTreasureWidget> TreasureWidgets {
		get { return treasureWidgets; }
	}
	
	public ItemResultAwardTreasureWidget BeaconWidget {
		get { return beaconWidget; }
	}
}
