/*
 * Shows the race result: a row per racer, a win or lose title, the record, and the next, retry,
 * rank and back buttons. UpdateResult picks the buttons for the outcome and leaves them disabled
 * until the controller calls EnableAllButton. The view also plays the praise sound at given times
 * and sends the bonus panel behind a gift dialog while it is open.
 */
using UnityEngine;
using System.Collections.Generic;

public class ResultView : AbstractView
{
	const string TITLE_WIN = "img_win_title";
	const string TITLE_LOSE = "img_lose_title";
	
	static Color colorGreen = new Color (0f, .6f, 1f);
	static Color colorRed = new Color (1f, 0f, 0f);
	
	ItemPlayerResultWidget playerResultWidget;
	
	public GameObject gameObj;
	public UITexture background;
	public UISprite labelTitle;
	public UILabel labelHit;
	public UILabel labelRecord;
	public LabelButtonWidget labelStar;
	public GameObject resultPlayerResult;

	public UIPanel bonusPanel;
	public GameObject bonus;
	public LabelButtonWidget btnNext;
	public LabelButtonWidget btnRetry;
	public LabelButtonWidget btnRank;
	public LabelButtonWidget btnBack;
	public AudioSource sound;
	public AudioClip audio_titlePraise;
	
	public UIEventListener.VoidDelegate starDelegate;
	public UIEventListener.VoidDelegate nextDelegate;
	public UIEventListener.VoidDelegate retryDelegate;
	public UIEventListener.VoidDelegate rankDelegate;
	public UIEventListener.VoidDelegate backDelegate;
	
	void Awake ()
	{		
		// The panel's y position and its clip height are scaled by Constant.heightRatio, so the
		// clip area stretches with the screen height.
		bonusPanel.transform.localPosition = Vector3.Scale(bonusPanel.transform.localPosition, new Vector3(1, Constant.heightRatio, 1));
		bonusPanel.clipRange = Vector4.Scale(bonusPanel.clipRange, new Vector4(1, 1, 1, Constant.heightRatio));
		
		if (GameSettings.soundSwitch == (int)GameSettings.SwitchEnum.ON) {
			sound.enabled = true;
		}
	}
	
	void Start() {
		labelStar.SetDelegate(starDelegate);
	}
	
	public void AddPlayerResult (RaceRegister register, int index, int playerCount)
	{
		ItemPlayerResultWidget widget = ItemPlayerResultWidget.Create (bonus, register, index, playerCount);
		// If more than one register is the player, the last one is kept.
		if (register.Data.IsPlayer) {
			playerResultWidget = widget;
		}
	}
	
	public void UpdateResult (bool win, string hit, string record)
	{
		if (win)
		{
			labelTitle.spriteName = TITLE_WIN;
			labelRecord.color = colorGreen;
			
			btnNext.Show();
			btnNext.SetDelegate(nextDelegate);
			
			btnRetry.Remove();
			
			btnRank.Remove();
			
			btnBack.Remove();
		} else {
			labelTitle.spriteName = TITLE_LOSE;
			labelRecord.color = colorRed;
			
			btnNext.Remove();
			// On a loss the retry button gets its delegate but is neither shown nor removed here.
			btnRetry.SetDelegate(retryDelegate);
			
			btnRank.Show();
			btnRank.SetDelegate(rankDelegate);
			
			btnBack.Show();
			btnBack.SetDelegate(backDelegate);
		}
		
		if (hit != null) {
			labelHit.text = hit;
			labelHit.gameObject.SetActive(true);
		}
		if (record != null) {
			labelRecord.text = record;
			labelRecord.gameObject.SetActive(true);
		}
		
		LevelInfo level = LevelInfoManager.GetSelectedLevelInfo();
		
		// All kept buttons start disabled, whatever the outcome.
		UnableAllButton();
	}
	
	public void UpdateRecord(bool betterBefore) {
		playerResultWidget.UpdateRecord(betterBefore);
	}
	
	public void UnableAllButton() {
		// Unity's object truth test skips any button that has been destroyed.
		if (btnNext) {
			btnNext.Disabled(false);
		}
		if (btnRetry) {
			btnRetry.Disabled(false);
		}
		if (btnRank) {
			btnRank.Disabled(false);
		}
		if (btnBack) {
			btnBack.Disabled(false);
		}
	}
	
	public void EnableAllButton() {
		if (btnNext) {
			btnNext.Enabled(false);
		}
		if (btnRetry) {
			btnRetry.Enabled(false);
		}
		if (btnRank) {
			btnRank.Enabled(false);
		}
		if (btnBack) {
			btnBack.Enabled(false);
		}
	}
	
	public void ShowViewAfterLose(LevelInfo level) {
		EnableAllButton();
	}
    
    public void ShowGuideResultLose() {
		ResultLoseGuide.Create(gameObj, background.depth);
		EnableAllButton();
	}

	public void ShowGuideResultWin() {
		ResultWinGuide.Create(gameObj, background.depth);
	}
	
	
	public void PlaySoundWin(float[] times) {
		if (GameSettings.soundSwitch == (int)GameSettings.SwitchEnum.ON) {
			// Each time schedules a separate call, so two times play the clip twice.
			foreach (float time in times) {
				Invoke("PlaySoundWinInvoke", time);
			}
		}
	}
	
	protected void PlaySoundWinInvoke() {
		// A new AudioSource is added for each call and left on the object, so overlapping plays
		// don't cut each other off.
		AudioSource aus	= gameObject.AddComponent<AudioSource>();  
		aus.clip = audio_titlePraise;  
		aus.playOnAwake = false;  
		aus.Play();  
	}
	
	public void Show4Gift() {
		// Depth -1 sends the bonus panel behind the gift dialog; Hide4Gift puts it back at 0.
		bonusPanel.depth = -1;
	}
	
	public void Hide4Gift(GameObject go) {
		bonusPanel.depth = 0;
		
		if (GiftInfoModel.GetSuperGiftInfo().got) {
			labelStar.Hide();
		}
	}
	
	public ItemPlayerResultWidget PlayerResultWidget {
		get { return playerResultWidget; }
	}
}
