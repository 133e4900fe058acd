/*
 * Drives one options tab. A UIToggle cached in Awake holds the selection, and OnChange tints the
 * background. When the tab turns on, OnChange also calls the delegate set through SetDelChange
 * with a null argument.
 */
using UnityEngine;

public class ItemOptionTabWidget : AbstractWidget
{
    private UIToggle toggle;

    private static Color BACKGROUND_COLOR = new Color(0f, 0.2f, 0.6f, 0.3f);

    private static Color BACKGROUND_COLOR_ACTIVE = new Color(1, 1, 1, 0.3f);

    private UIEventListener.VoidDelegate voidDelChange;
    
    public UISprite spriteBG;

    public UILabel labelTabName;


    private void Awake()
    {
        toggle = GetComponent<UIToggle>();
    }

    public override void Start()
    {
        base.Start();

    }

    public void SetLabel(int id)
    {
        labelTabName.text = i18n.GetString(id);
    }

    public void SetDelChange(UIEventListener.VoidDelegate del)
    {
        this.voidDelChange = del; 
    }

    public void Selected()
    {
        toggle.value = true;
    }

    public void OnChange()
    {
        // Only the on state fires the delegate; turning off just restores the plain background.
        if (toggle.value)
        {
            spriteBG.color = BACKGROUND_COLOR_ACTIVE;
            if (null != voidDelChange)
            {
                voidDelChange.Invoke(null);
            }
        }
        else
        {
            spriteBG.color = BACKGROUND_COLOR;
        }
    }
}
