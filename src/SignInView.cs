/*
 * Shows the sign-in dialog: seven day items, the sign-in and close buttons, and the auto-alert
 * check box with its label. The controller sets SignInDelegate and closeDelegate at Awake and
 * checkBoxDelegate in Init. ShowItemSignIn hands the sign-in and check box delegates to the
 * widgets, UnableBtnSignIn disables the buttons after signing in, and MoveOut fades the dialog.
 */
using UnityEngine;

public class SignInView : AbstractView {
	private ItemSignInWidget m_itemSignInWidget;

	public UIEventListener.VoidDelegate SignInDelegate;
	public UIEventListener.VoidDelegate closeDelegate;
	public UIEventListener.VoidDelegate checkBoxDelegate;

	public SwitchScaleWidget[] switchScale;
	public GameObject viewContainer;
	public ImageButtonWidget btnClose;
	public ImageButtonWidget btnSignIn;
	public LabelButtonWidget btnSignInLB;
	public UnityEngine.AudioClip sndSignin;
	public GameObject autoAlertCheckBox;
	public UILabel autoAlertLabel;

	void Start(){
		RefreshAutoAlertCheckBox ();

	}
	public ItemSignInWidget ShowItemSignIn(int curDailyData,bool b_today){
		m_itemSignInWidget = null;
		for(int i=0;i<7;i++){
			ItemSignInWidget itemSignWidget = ItemSignInWidget.Create(viewContainer,i,SignInDelegate,curDailyData,b_today);
			// Create may return null; the last non-null widget is kept.
			if(null!=itemSignWidget){
				m_itemSignInWidget = itemSignWidget;
			}
		}
		// The close button is hidden when today is already signed. Both it and the sign-in button
		// call SignInDelegate, so closing before signing in also signs in.
		btnClose.gameObject.SetActive(!b_today);
		btnClose.SetDelegate(SignInDelegate);
		btnSignIn.SetDelegate(SignInDelegate);
		btnSignInLB.SetDelegate(checkBoxDelegate);
		// Returns null when today is signed, so the controller marks no widget as taken.
		if(b_today)return null;
		return m_itemSignInWidget;
	}

	public void RefreshAutoAlertCheckBox(){
		// The check mark shows only for the value 1.
		if(GameSettings.dailyCheckInAutoAlert==1)
		{
			autoAlertCheckBox.SetActive(true);
		}
		else
		{
			autoAlertCheckBox.SetActive(false);
		}
		autoAlertLabel.text = i18n.GetString(24);
	}

	public void UnableBtnSignIn(){
		btnClose.bgSprite.gameObject.SetActive(false);
		// Clearing both delegates makes further taps do nothing.
		btnSignIn.SetDelegate(null);
		btnClose.SetDelegate(null);
		AudioUtil.PlaySoundEffect(sndSignin);
	}
	public ItemSignInWidget CurSignIn{get{return m_itemSignInWidget;} }

	public void MoveOut(){
		foreach (SwitchScaleWidget itemSwitch in switchScale){
			itemSwitch.Out();
		}
		// Each call adds a new TweenAlpha, fading from 1 to 0 over 0.2 seconds with ease-out.
		TweenAlpha ta = this.gameObject.AddComponent<TweenAlpha> ();
		ta.from = 1.0f;
		ta.to = 0.0f;
		ta.duration = 0.2f;
		ta.method = UITweener.Method.EaseOut;
	}

}
