using UnityEngine;

/// <summary>
/// 选项界面: a row of tabs; the tab that turns on shows its page below them, under this view.
/// Tab numbers are the ones the callers name: the service panel opens 2 for problems and 4 for
/// suggestions, and the About page's back returns to 4.
/// </summary>
public class OptionView : AbstractView
{
    public const int TAB_PROFILE = 0;
    public const int TAB_ABOUT = 2;
    public const int TAB_HELP = 4;

    public ItemOptionTabWidget tabProfile;
    public ItemOptionTabWidget tabAbout;
    public ItemOptionTabWidget tabHelp;
    public LabelButtonWidget btnBack;

    public UIEventListener.VoidDelegate onBack;

    private AbstractWidget page;

    void Awake()
    {
        tabProfile.SetDelChange(OnProfileTab);
        tabAbout.SetDelChange(OnAboutTab);
        tabHelp.SetDelChange(OnHelpTab);
    }

    void Start()
    {
        btnBack.SetDelegate(onBack);
    }

    public void SetSelected(int tab)
    {
        switch (tab)
        {
            case TAB_ABOUT: tabAbout.Selected(); break;
            case TAB_HELP: tabHelp.Selected(); break;
            default: tabProfile.Selected(); break;
        }
    }

    private void OnProfileTab(GameObject go)
    {
        ShowPage(ItemProfileWidget.Create(gameObject));
    }

    private void OnAboutTab(GameObject go)
    {
        ShowPage(ItemAboutWidget.Create(gameObject));
    }

    private void OnHelpTab(GameObject go)
    {
        ShowPage(ItemHelpWidget.Create(gameObject));
    }

    private void ShowPage(AbstractWidget next)
    {
        if (null != page)
        {
            page.Remove();
        }
        page = next;
    }
}
