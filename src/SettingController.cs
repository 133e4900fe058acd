/*
 * Runs the settings screen in one of two modes. Opened alone, it keeps isOnMainView true, pushes
 * itself in Start and runs the base Update. Made by Create, it gets a parent that pushes it, and
 * Back removes it. Each switch handler writes its GameSettings value and reports the key and new
 * value to the listener, if one is set.
 */
using UnityEngine;

public class SettingController : AbstractController
{
	
	private SettingView view;
	public UIEventListener.VoidDelegate voidDelafterBack;	
	public SettingChangedListener listener;
	private AbstractController parentController;
	public bool isOnMainView = true;
	GameObject bgmGameObj;
	
	void Awake ()
	{
		view = GetComponent<SettingView>();

		bgmGameObj = GameObject.FindGameObjectWithTag("SoundBackground");
		
		view.backDelegate = Back;
		view.personalDelegate = ClickPersonalInfo;
		view.restoreDelegate = ClickRestore;
	}

	void Start ()
	{
		// Create sets the parent before Start runs, so only a screen without a parent pushes
		// itself.
		if (null == parentController) {
			PushView (this);
		}

		view.InitControlWay(ControlKey, ControlGravity);
		
		view.InitDriveView(DriveViewStandard, DriveViewOverlook);
		
		view.InitMusicSwitch(MusicSwitchOn, MusicSwitchOff);
		
		view.InitSoundSwitch(SoundSwitchOn, SoundSwitchOff);
		
		view.InitFluencySwitch(FluencySwitchOn, FluencySwitchOff);
	}

	public override void Update ()
	{
		if (null == parentController) {
			base.Update();
		}
	}
	
	public void ControlKey(GameObject go) {
		GameSettings.controlWay = (int)GameSettings.ControlWayEnum.KEY;
		CallbackListener("control_way", GameSettings.controlWay);
	}
	public void ControlGravity(GameObject go) {
		GameSettings.controlWay = (int)GameSettings.ControlWayEnum.GRAVITY;
		CallbackListener("control_way", GameSettings.controlWay);
	}
	
	public void DriveViewStandard(GameObject go) {
		GameSettings.driveView = (int)GameSettings.DriveViewEnum.STANDARD;
		CallbackListener("drive_view", GameSettings.driveView);
	}
	public void DriveViewOverlook(GameObject go) {
		GameSettings.driveView = (int)GameSettings.DriveViewEnum.OVERLOOK;
		CallbackListener("drive_view", GameSettings.driveView);
	}
	
	public void MusicSwitchOn(GameObject go) {
		// Background music is only started or stopped when the screen was opened over another one;
		// on the main view only the saved switch changes.
		if (null != bgmGameObj && !isOnMainView) {
			bgmGameObj.GetComponent<TweenVolume>().enabled = true;
			bgmGameObj.audio.Play();
		}
		GameSettings.musicSwitch = (int)GameSettings.SwitchEnum.ON;
		CallbackListener("music_switch", GameSettings.musicSwitch);
	}
	public void MusicSwitchOff(GameObject go) {
		if (null != bgmGameObj && !isOnMainView) {
			bgmGameObj.audio.Stop();
		}
		GameSettings.musicSwitch = (int)GameSettings.SwitchEnum.OFF;
		CallbackListener("music_switch", GameSettings.musicSwitch);
	}
	
	public void SoundSwitchOn(GameObject go) {
		// NGUITools.soundVolume changes along with the saved switch, so interface sounds follow it
		// at once.
		NGUITools.soundVolume = 1.0f;
		GameSettings.soundSwitch = (int)GameSettings.SwitchEnum.ON;
		CallbackListener("sound_switch", GameSettings.soundSwitch);
	}
	public void SoundSwitchOff(GameObject go) {
		NGUITools.soundVolume = 0.0f;
		GameSettings.soundSwitch = (int)GameSettings.SwitchEnum.OFF;
		CallbackListener("sound_switch", GameSettings.soundSwitch);
	}
	
	public void FluencySwitchOn(GameObject go) {	
		// On selects quality level 1 and off selects level 2, by index in the project's quality
		// list.
		QualitySettings.SetQualityLevel (1);
		GameSettings.fluencySwitch = (int)GameSettings.SwitchEnum.ON;
		CallbackListener("fluency_switch", GameSettings.fluencySwitch);
	}
	public void FluencySwitchOff(GameObject go) {		
		QualitySettings.SetQualityLevel (2);
		GameSettings.fluencySwitch = (int)GameSettings.SwitchEnum.OFF;
		CallbackListener("fluency_switch", GameSettings.fluencySwitch);
	}
	
	
	public override void Back (GameObject go)
	{
		// The after-back delegate runs first with a null object; then the screen is removed if it
		// was stacked, and the listener is told last.
		if (voidDelafterBack != null) {
			voidDelafterBack(null);
		}
		if (!isOnMainView) {
			Remove ();
		}
		if (listener != null)
		{
			listener.OnSettingBack();
		}
	}
	
	private void ClickPersonalInfo(GameObject go) {
		AbstractController controller = parentController;
		// Without a parent, the options screen is created under this controller itself.
		if (null == controller) {
			controller = this;
		}
		OptionController.Create(controller, OptionView.TAB_PROFILE, null);
	}
	
	private void ClickRestore(GameObject go) {
	}
	
	protected void RestoreFinish() {
		ComponentConstant.RemoveDialogLoading();
	}
	

	public static SettingController Create (AbstractController parentController, UIEventListener.VoidDelegate del)
	{
		GameObject go = Instantiate(Resources.Load("Prefab/View/ViewSetting")) as GameObject;
		SettingController controller = go.GetComponent<SettingController>();
		controller.SetDelAfterBack(del);
		controller.SetParentController(parentController);
		// With isOnMainView false, Back removes the screen and the music handlers act on the
		// background music.
		controller.isOnMainView = false;
		
		if (null != parentController) {
			parentController.PushView (controller);
		}
		
		return controller;
	}
	
	/// <summary>
	/// Receives each setting change, keyed control_way, drive_view, music_switch, sound_switch or
	/// fluency_switch, and the closing of the screen.
	/// </summary>
	public interface SettingChangedListener {
		void OnSettingChanged(string key, int val);
		void OnSettingBack();
	}
	
	private void CallbackListener(string key, int val) {
		if (listener != null)
		{
			listener.OnSettingChanged(key, val);
		}
	}
	
	public void SetParentController(AbstractController controller) {
		parentController = controller;
	}
	
	public void SetDelAfterBack(UIEventListener.VoidDelegate del) {
		voidDelafterBack = del;
	}
}
