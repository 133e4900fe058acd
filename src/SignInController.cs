/*
 * Runs the seven-day sign-in dialog. ShowSignIn works out, from the last sign-in date, which
 * reward day is due and how long the streak is, and Create builds the dialog and pushes it on the
 * caller's view stack. SignIn grants the day's reward once, saves the day, date and streak in
 * GameSettings, reports the event and sets push reminders for the next day. After the reward's
 * delay, Close calls the login callback, fades the view out and removes it 0.2 seconds later.
 */
using UnityEngine;

public class SignInController : AbstractController
{
    private SignInView m_view;

	/// <summary>
	/// The index, 0 to 6, into DailyInfoData.DailyWorks of the day that is due.
	/// </summary>
	private int m_iCurDailyInfo;
	private int m_iContinueCount;
	/// <summary>
	/// True once today's reward is taken; SignIn then returns at once.
	/// </summary>
	private bool m_bToday;
	private ItemSignInWidget m_itemSignInWidget;
	private UIEventListener.VoidDelegate m_switchLoginDel;
	void Awake(){
		m_view = this.GetComponent<SignInView>();
		// Set in Awake so the delegates exist before Init passes them to the day widgets.
		m_view.SignInDelegate = new UIEventListener.VoidDelegate(SignIn);
		m_view.closeDelegate = new UIEventListener.VoidDelegate(Back);
    }
    private void PushAlertCheckBox(GameObject unused)
    {
        // Toggles between 1 and -1; any other value, such as 0, becomes 1.
        if(GameSettings.dailyCheckInAutoAlert == 1)
        {
            GameSettings.dailyCheckInAutoAlert = -1;
        }
        else
        {
            GameSettings.dailyCheckInAutoAlert = 1;
        }
        m_view.RefreshAutoAlertCheckBox();
    }
    public void SignIn(GameObject obj)
    {
        // This guard keeps a second tap on the same day from granting the reward again.
        if(m_bToday)return;
        UMengConstant.CheckFirstCheckin();
        GameSettings.countLoginDay --;
		m_view.UnableBtnSignIn();
		if(null!=m_itemSignInWidget)
			m_itemSignInWidget.SetStateGetted();
		// Obtain grants the reward and returns how many seconds to wait before closing.
		float delay = DailyInfoData.DailyWorks[m_iCurDailyInfo].Obtain();
		m_bToday = true;
		GameSettings.signInDataTime = System.DateTime.Now.Date.ToString();
		GameSettings.countSignIn = m_iCurDailyInfo;
		GameSettings.countSignInContinue = m_iContinueCount;
		// The cap keeps the D3-formatted streak at three digits. The event label is the streak,
		// then 1 if the app was launched from a push and 0 otherwise; for example, streak 42
		// without a push gives "042_0".
		if(m_iContinueCount>999)m_iContinueCount = 999;
		if(PlatformUtil.Platform.Push_LaunchedFromPush())
		{
			UMengConstant.OnEvent("CheckIn", string.Format("{0}_{1}", string.Format("{0:D3}",m_iContinueCount), 1));
		}
		else
		{
			UMengConstant.OnEvent("CheckIn", string.Format("{0}_{1}", string.Format("{0:D3}",m_iContinueCount), 0));
		}
		PlatformUtil.Platform.Push_Signin();
		// A reminder push is requested only when auto-alert is 1 and countLoginDay is still above
		// zero after the decrement.
		if(GameSettings.dailyCheckInAutoAlert==1 && GameSettings.countLoginDay>0)
			PlatformUtil.Platform.Push_SetNeedPush(true);
		else
			PlatformUtil.Platform.Push_SetNeedPush(false);
		// Advances to tomorrow's day, wrapping 6 to 0, so the push count and type describe the
		// next reward.
		if(m_iCurDailyInfo == 6)
		{
			m_iCurDailyInfo = 0;
		}
		else
		{
			m_iCurDailyInfo++;
		}
		PlatformUtil.Platform.Push_SetSigninCount(DailyInfoData.DailyWorks[m_iCurDailyInfo].Count);
		string strSignInType = "coin";
		// The type is "n2o" only when the next reward's tab index is the n2o type; otherwise it
		// stays "coin".
		if(DailyInfoData.DailyWorks[m_iCurDailyInfo].Type.MapTabIndex == (int)Constant.ITEM_TYPE.type_n2o)
			strSignInType = "n2o";
		PlatformUtil.Platform.Push_SetSigninType(strSignInType);
        Invoke("Close", delay);
    }
    protected void Close()
    {
		if(null!=m_switchLoginDel)
			m_switchLoginDel(null);
        m_view.MoveOut();
        // The 0.2 second wait matches the 0.2 second fade started by MoveOut.
        Invoke("CloseInvoke",0.2f);
    }
    protected void CloseInvoke()
    {
        Remove();
    }
	public void Init(UIEventListener.VoidDelegate switchLoginDel,int curDailyInfo,int i_continueCount,bool b_today)
	{
		m_switchLoginDel = switchLoginDel;
		// Set before ShowItemSignIn, which hands checkBoxDelegate to the label button.
		m_view.checkBoxDelegate = new UIEventListener.VoidDelegate(PushAlertCheckBox);
		m_iCurDailyInfo = curDailyInfo;
		m_iContinueCount = i_continueCount;
		// ShowItemSignIn returns null when today is already signed, so m_itemSignInWidget may be
		// null.
		m_itemSignInWidget = m_view.ShowItemSignIn(curDailyInfo,b_today);
		m_bToday = b_today;
	}
    public override void Back(GameObject obj)
    {
        Close();
    }
    public static void Create(AbstractController Controller, UIEventListener.VoidDelegate switchLoginDel,int curDailyInfo,int i_continueCount,bool b_today)
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewSignIn"));
        GameObject UIRoot = GameObject.FindGameObjectWithTag("PanelRoot");
        obj.transform.parent = UIRoot.transform.parent;
                                obj.transform.localPosition = UIRoot.transform.localPosition;
                                obj.transform.localScale = UIRoot.transform.localScale;
                                obj.transform.localEulerAngles = UIRoot.transform.localEulerAngles;
						obj.GetComponent<SignInController>().Init(switchLoginDel,curDailyInfo,i_continueCount,b_today);
        Controller.PushView(obj.GetComponent<SignInController>());
    }

	public static void ShowSignIn(AbstractController controller,UIEventListener.VoidDelegate switchLoginDel){
		int iContinueCount = 0;
		bool bToday = false;
		// Whole days between today and the saved sign-in date.
		System.TimeSpan ts = (System.DateTime.Now.Date)-System.DateTime.Parse(GameSettings.signInDataTime);
		int iDays = ts.Days;
		int iCurDailyInfo =  GameSettings.countSignIn;
		// Example: with countSignIn 6, countSignInContinue 4 and a last date of yesterday, day 7
		// wraps to 0 and the streak becomes 5. A gap of two or more days, or a saved date in the
		// future, gives day 0 with streak 1. The same day keeps the saved day and passes streak 0.
		if(iDays == 0){
			bToday = true;
		} else if(iDays == 1){
			iCurDailyInfo = GameSettings.countSignIn + 1;
			iContinueCount = GameSettings.countSignInContinue + 1;
			if(iCurDailyInfo>6){
				iCurDailyInfo = 0;
			}
		} else {
			iCurDailyInfo = 0;
			iContinueCount = 1;
		}

		SignInController.Create(controller,switchLoginDel,iCurDailyInfo,iContinueCount,bToday);
	}
}
