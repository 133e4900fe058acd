using UnityEngine;

/// <summary>
/// Settings screen; it saves each choice to GameSettings and tells the optional listener about it.
/// </summary>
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
		// With a parent controller, Create has already pushed this view, and the parent runs the
		// update instead.
		if (null == parentController) {
			PushView (this);
		}

		// The switches are set up in Start, so a parent set by Create is already in place.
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
		// A control style of 1 means keys and 0 means gravity; the view shows 1 as on.
		GameSettings.levelControlStyle = 1;
		CallbackListener("control_way", GameSettings.levelControlStyle);
	}
	public void ControlGravity(GameObject go) {
		GameSettings.levelControlStyle = 0;
		CallbackListener("control_way", GameSettings.levelControlStyle);
	}
	
	public void DriveViewStandard(GameObject go) {
		// A drive view of 1 means near and 0 means far, to match the analytics names.
		GameSettings.levelDriveView = 1;
		CallbackListener("drive_view", GameSettings.levelDriveView);
	}
	public void DriveViewOverlook(GameObject go) {
		GameSettings.levelDriveView = 0;
		CallbackListener("drive_view", GameSettings.levelDriveView);
	}
	
	public void MusicSwitchOn(GameObject go) {
		// Background music is only played or stopped directly when the screen is not on the main
		// view.
		if (null != bgmGameObj && !isOnMainView) {
			bgmGameObj.GetComponent<TweenVolume>().enabled = true;
			bgmGameObj.audio.Play();
		}
		GameSettings.bnMusic = 1;
		CallbackListener("music_switch", GameSettings.bnMusic);
	}
	public void MusicSwitchOff(GameObject go) {
		if (null != bgmGameObj && !isOnMainView) {
			bgmGameObj.audio.Stop();
		}
		GameSettings.bnMusic = 0;
		CallbackListener("music_switch", GameSettings.bnMusic);
	}
	
	public void SoundSwitchOn(GameObject go) {
		NGUITools.soundVolume = 1.0f;
		GameSettings.bnVoice = 1;
		CallbackListener("sound_switch", GameSettings.bnVoice);
	}
	public void SoundSwitchOff(GameObject go) {
		NGUITools.soundVolume = 0.0f;
		GameSettings.bnVoice = 0;
		CallbackListener("sound_switch", GameSettings.bnVoice);
	}
	
	public void FluencySwitchOn(GameObject go) {	
		// Fluency on uses quality level 1 and off uses level 2; both levels must be set up in the
		// project.
		QualitySettings.SetQualityLevel (1);
		GameSettings.bnFluency = 1;
		CallbackListener("fluency_switch", GameSettings.bnFluency);
	}
	public void FluencySwitchOff(GameObject go) {		
		QualitySettings.SetQualityLevel (2);
		GameSettings.bnFluency = 0;
		CallbackListener("fluency_switch", GameSettings.bnFluency);
	}
	
	
	public override void Back (GameObject go)
	{
		// The back callback runs first, then the screen is removed, then the listener is told.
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
		// Falls back to itself when there is no parent, so the personal info screen always has an
		// owner.
		if (null == controller) {
			controller = this;
		}
		PersonalInfoController.Create(controller, null);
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
		
		if (null != parentController) {
			parentController.PushView (controller);
		}
		
		return controller;
	}
	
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
