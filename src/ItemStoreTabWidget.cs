/*
 * Drives one store tab from a UIToggle. OnChange swaps the background sprite to match the toggle
 * state, and when the tab turns on it calls the delegate set through SetDelChange.
 */
using UnityEngine;

public class ItemStoreTabWidget : AbstractWidget
{
	//---
	private static string tab = "BtnTab";
	private static string tabPressed = "BtnTabPressed";
	//---

	//---
	private UIToggle toggle;
	private UIEventListener.VoidDelegate onChangeCallBack;
	
	//---

	public UISprite bg;
	public UILabel label;
	//---
	//---
	private void Awake()
	{
		AdaptView();
		// Selected and OnChange both read this toggle, so Awake must run before either is used.
		toggle = GetComponent<UIToggle>();
	}

	public override void Start () 
	{
	}
	
	public void SetLabel(int labelId)
	{
		label.text = i18n.GetString(labelId);
	}

	public void SetDelChange(UIEventListener.VoidDelegate callback)
	{
		onChangeCallBack = callback;
	}

	public void Selected()
	{
		toggle.value = true;
	}

	public void OnChange()
	{
		if(toggle.value)
		{
			bg.spriteName = tabPressed;
			if(onChangeCallBack != null)
			{
				onChangeCallBack(null);
			}
		}
		else
		{
			bg.spriteName = tab;
		}
	}
	
	//---
}
