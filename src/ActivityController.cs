/*
 * Runs the activity screen. Create builds it from a prefab, places it beside the panel root and
 * pushes it on the caller's view stack. Init then builds five activity pages, one under each of
 * the view's page containers, and ties each tab to a method that scrolls to its page. Every page
 * gets ShowCoinPanel as its refresh callback, so a purchase or claim on any page reloads the
 * shared coin and diamond labels. Leaving goes through GoBack, which pops the view a tenth of a
 * second later. Back restores the level view, removes this screen and calls the switch-level
 * callback if one was given.
 */
using UnityEngine;

public class ActivityController : AbstractController
{
    /// <summary>
    /// The values 0 to 4 index both the view's lbViews and its tab widgets, so reordering them
    /// changes which container and tab each page uses; DEFAULT is 0, the same as LIMIT_DOUBLE.
    /// </summary>
    public enum ActivityEnum
    {
        LIMIT_DOUBLE,
        TEAM_BONUS,
        CONSUMPTION_BENEFIT,
        DAILY_BENEFIT,
		LIMIT_PRESENT,
        DEFAULT = LIMIT_DOUBLE,
    }
    private ActivityView m_view;
    private AbstractController m_delegator;	// who called me,then who controls my life cycle
    private ItemLimitDoubleWidget m_itemLimitDoubleWidget;
	private ItemLimitPresentWidget m_itemLimitPresentWidget;
    private ItemTeamBonusWidget m_itemTeamBonusWidget;
    private ConsumptionBenefitView m_consumptionBenefitView;
    private DailyBenefitView m_dailyBenefitView;
    /// <summary>
    /// The ActivityEnum value, as an int, of the page last scrolled to or passed to Init.
    /// </summary>
    private int m_curView;
    public UIEventListener.VoidDelegate m_switchLevelDel;
	/// <summary>
	/// Static, so one array is shared by every instance; it starts empty.
	/// </summary>
	public static int[] m_shopGotIDs = new int[0];

	void Awake(){
		// Cached here because Create calls Init right after Instantiate, and Awake has already run
		// by then on an active prefab.
		m_view = this.GetComponent<ActivityView>();
	}
	void Start () {
	}
	
	// Update is called once per frame
	public override void Update () {
	}

    /// <summary>
    /// The GameObject parameter is ignored, so the same method fits the tab delegate and can be
    /// called with null from SwitchView.
    /// </summary>
    private void PushViewLimitDouble(GameObject unused)
    {
        m_curView = (int)ActivityEnum.LIMIT_DOUBLE;
        m_view.SwitchPage(m_curView);
    }
    private void PushViewTeamBonus(GameObject unused)
    {
        m_curView = (int)ActivityEnum.TEAM_BONUS;
        m_view.SwitchPage(m_curView);
    }
    private void PushViewConsumptionBenefit(GameObject unused)
    {
        m_curView = (int)ActivityEnum.CONSUMPTION_BENEFIT;
        m_view.SwitchPage(m_curView);
    }
    private void PushViewDailyBenefit(GameObject unused)
    {
        m_curView = (int)ActivityEnum.DAILY_BENEFIT;
        m_view.SwitchPage(m_curView);
    }
	private void PushViewLimitPresent(GameObject unused)
	{
		m_curView = (int)ActivityEnum.LIMIT_PRESENT;
		m_view.SwitchPage(m_curView);
	}

    /// <summary>
    /// Hides all five pages, so it needs Init to have created them first.
    /// </summary>
    private void AllOut()
    {
		m_itemLimitPresentWidget.Hide ();
        m_itemTeamBonusWidget.Hide();
        m_consumptionBenefitView.Hide();
        m_itemLimitDoubleWidget.Hide();
        m_dailyBenefitView.Hide();
    }

	public void Init(AbstractController controller,int curView,UIEventListener.VoidDelegate switchLevelDel){
		// Init hides the level view; Back shows it again.
		HideLevelView ();
		m_delegator = controller;
		m_view.SetBackDelegate(new UIEventListener.VoidDelegate(GoBack));
		// Each page is parented under lbViews at its enum index, so lbViews needs at least five
		// entries in enum order.
		m_itemLimitDoubleWidget = ItemLimitDoubleWidget.Create(m_delegator,m_view.lbViews[(int)ActivityEnum.LIMIT_DOUBLE],new UIEventListener.VoidDelegate(ShowCoinPanel));
		m_itemTeamBonusWidget = ItemTeamBonusWidget.Create(m_delegator,m_view.lbViews[(int)ActivityEnum.TEAM_BONUS],new UIEventListener.VoidDelegate(ShowCoinPanel));
		m_consumptionBenefitView = ConsumptionBenefitView.Create(m_delegator,m_view.lbViews[(int)ActivityEnum.CONSUMPTION_BENEFIT],new UIEventListener.VoidDelegate(ShowCoinPanel));
		m_itemLimitPresentWidget = ItemLimitPresentWidget.Create(m_delegator,m_view.lbViews[(int)ActivityEnum.LIMIT_PRESENT],new UIEventListener.VoidDelegate(ShowCoinPanel));
		m_dailyBenefitView = DailyBenefitView.Create(m_delegator, m_view.lbViews[(int)ActivityEnum.DAILY_BENEFIT], new UIEventListener.VoidDelegate(ShowCoinPanel));
		m_switchLevelDel = switchLevelDel;
		m_curView = curView;
		// Tab callbacks are keyed by index, so the order of these calls does not matter.
		m_view.SetDelegate((int)ActivityEnum.LIMIT_DOUBLE, new UIEventListener.VoidDelegate(PushViewLimitDouble));
		m_view.SetDelegate((int)ActivityEnum.TEAM_BONUS, new UIEventListener.VoidDelegate(PushViewTeamBonus));
		m_view.SetDelegate((int)ActivityEnum.LIMIT_PRESENT, new UIEventListener.VoidDelegate(PushViewLimitPresent));
		m_view.SetDelegate((int)ActivityEnum.CONSUMPTION_BENEFIT, new UIEventListener.VoidDelegate(PushViewConsumptionBenefit));
		m_view.SetDelegate((int)ActivityEnum.DAILY_BENEFIT, new UIEventListener.VoidDelegate(PushViewDailyBenefit));
		// The tab highlight and the scrolled page both come from curView; for example, 3
		// highlights tab 3 and centres the DAILY_BENEFIT page.
		m_view.SetSelected(curView);
		SwitchView(curView);

	}
    private void SwitchView(int curView)
    {
        // A value outside 0 to 4 matches no case, so no page is recentred, although m_curView
        // keeps that value.
        switch (curView)
        {
            case (int)ActivityEnum.LIMIT_DOUBLE:
                PushViewLimitDouble(null);
                break;
            case (int)ActivityEnum.TEAM_BONUS:
                PushViewTeamBonus(null);
                break;
            case (int)ActivityEnum.CONSUMPTION_BENEFIT:
                PushViewConsumptionBenefit(null);
                break;
            case (int)ActivityEnum.DAILY_BENEFIT:
                PushViewDailyBenefit(null);
                break;
			case (int)ActivityEnum.LIMIT_PRESENT:
				PushViewLimitPresent(null);
				break;
        }

    }

    /// <summary>
    /// Every child widget uses this as its refresh callback. It reloads the coin and diamond
    /// labels and stays on the page shown.
    /// </summary>
    private void ShowCoinPanel(GameObject unused)
    {
        m_view.OnChanged();
    }

    private void GoBack(GameObject obj)
    {
        // Invoke looks the method up by its name, so this string must match GoBackInvoke.
        Invoke("GoBackInvoke",0.1f);
    }
    protected void GoBackInvoke()
    {
        // Pops from the controller stored in Init.
        m_delegator.PopView();
    }

    public override void Back(GameObject obj)
    {
		ShowLevelView ();
        Remove();
		// The switch-level callback is optional, so it is only called when one was given.
		if(null!=m_switchLevelDel)
        	m_switchLevelDel(null);
    }

    public static ActivityController Create(AbstractController Controller, int curShow, UIEventListener.VoidDelegate switchLevelDel)
    {
         // The prefab is loaded from Resources, and its root must carry ActivityController and
         // ActivityView.
         GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewActivity"));
		// The new screen becomes a sibling of the object tagged PanelRoot and copies its local
		// position, scale and rotation.
		GameObject UIRoot = GameObject.FindGameObjectWithTag("PanelRoot");
		obj.transform.parent = UIRoot.transform.parent;
        obj.transform.localPosition = UIRoot.transform.localPosition;
        obj.transform.localScale = UIRoot.transform.localScale;
        obj.transform.localEulerAngles = UIRoot.transform.localEulerAngles;
		// Init runs before PushView, so the pages and tabs are wired before the stack takes the
		// screen.
		obj.GetComponent<ActivityController>().Init(Controller,curShow,switchLevelDel);
		Controller.PushView(obj.GetComponent<ActivityController>());
		return obj.GetComponent<ActivityController>();
    }
}
