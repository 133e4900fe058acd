/*
 * Lays out the settings switches: each Init method hands a switch its two handlers, then sets the
 * switch on or off from the saved value. Start gives the title bar and the profile and restore
 * buttons their delegates and hides the restore button.
 */
using UnityEngine;

public class SettingView : AbstractView
{
	public TitleBarNormalWidget titleBar;
	public SwitchButtonWidget currentControl;
	public SwitchButtonWidget currentDriveView;
	public SwitchButtonWidget currentMusic;
	public SwitchButtonWidget currentSound;
	public SwitchButtonWidget currentFluency;

	//新加入的个人信息和恢复购买按钮
	public LabelButtonWidget btnPersonal;
	public LabelButtonWidget btnRestore;
	
	public UIEventListener.VoidDelegate backDelegate;
	public UIEventListener.VoidDelegate personalDelegate;
	public UIEventListener.VoidDelegate restoreDelegate;
	
	void Awake ()
	{
	
	}
	
	void Start ()
	{
		// The controller's Awake assigns these delegates, and Awake runs before Start, so they are
		// set by now.
		titleBar.SetDelBack(backDelegate);
		
		btnPersonal.SetDelegate(personalDelegate);
		btnRestore.SetDelegate(restoreDelegate);
		//不显示恢复购买
		btnRestore.gameObject.SetActive(false);
	}
	
	public void InitControlWay(UIEventListener.VoidDelegate del1,UIEventListener.VoidDelegate del2) {
		currentControl.InitDelegate(del1, del2);
		
		// Without a gravity sensor the control style is forced to 1 and the switch is locked.
		if (!GameSettings.isMobileGravitySensor) {
			// The forced value is written to the saved settings, not only to the switch, just by
			// opening this view.
			GameSettings.controlWay = (int)GameSettings.ControlWayEnum.KEY;
		}
		int levelControlStyle = GameSettings.controlWay;
		
		// Any positive saved value turns the switch on; zero or a negative value turns it off.
		if(levelControlStyle>0)
		{
			currentControl.TurnOn();
		}
		else
		{
			currentControl.TurnOff();
		}
		
		
		if (!GameSettings.isMobileGravitySensor) {
			// The switch is locked only after its state is set, so it still shows the forced
			// value.
			currentControl.Disabled();
		}
	}
	
	public void InitDriveView(UIEventListener.VoidDelegate del1,UIEventListener.VoidDelegate del2) {
		currentDriveView.InitDelegate(del1, del2);
		
		int IDriveView = GameSettings.driveView;
		
		if(IDriveView>0)
		{
			currentDriveView.TurnOn();
		}
		else
		{
			currentDriveView.TurnOff();
		}
	}
	
	public void InitMusicSwitch(UIEventListener.VoidDelegate del1,UIEventListener.VoidDelegate del2) {
		currentMusic.InitDelegate(del1, del2);
		
		int bnMusicSwitch = GameSettings.musicSwitch;
		
		if(bnMusicSwitch>0)
		{
			currentMusic.TurnOn();
		}
		else
		{
			currentMusic.TurnOff();
		}
	}
	
	public void InitSoundSwitch(UIEventListener.VoidDelegate del1,UIEventListener.VoidDelegate del2) {
		currentSound.InitDelegate(del1, del2);
		
		int bnSoundSwitch = GameSettings.soundSwitch;
		
		if(bnSoundSwitch>0)
		{
			currentSound.TurnOn();
		}
		else
		{
			currentSound.TurnOff();
		}
	}
	
	public void InitFluencySwitch(UIEventListener.VoidDelegate del1,UIEventListener.VoidDelegate del2)
	{
		currentFluency.InitDelegate(del1, del2);
		
		int bnFluency = GameSettings.fluencySwitch;
		
		if(bnFluency>0)
		{
			currentFluency.TurnOn();
		}
		else
		{
			currentFluency.TurnOff();
		}
	}
}
