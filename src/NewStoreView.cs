/*
 * Holds the store screen's tabs, pages and balance labels for NewStoreController. SwitchStorePage
 * centers the scroll on a page and shows the loading object only on the item page. OnChanged
 * rereads the coin and diamond counts from GameSettings into the labels, as Awake does once at
 * start.
 */
using UnityEngine;

using ObsaRix.AES;
using SimpleJSON;

public class NewStoreView: AbstractView
{
	//---
	public ItemStoreTabWidget[] tabItem;
	//
	public GameObject itemParent;
	public GameObject containerPanel;

	public GameObject[] panels;
	public GameObject[] itemPages;
	public UICenterOnChild centerOnChild;
	//

	public ImageButtonWidget btn_back;

	public UILabel lblCoin;
	public UILabel lblDiamond;

	public GameObject obj_loading;
	//---

	//---
	void Awake()
	{
		lblCoin.text = GameSettings.countCoin.ToString();
		lblDiamond.text = GameSettings.countDiamond.ToString();

	}
	
	void Start()
	{
		UMengConstant.CheckFirstStoreView();
	}
	//---

	//---
	public void SetSelected(int num)
	{
		// num indexes tabItem, so it must be a StoreEnum value that lies within the array.
		tabItem[num].Selected();
	}

	public void SetDelegate(int num,UIEventListener.VoidDelegate del)
	{
		tabItem[num].SetDelChange(del);
	}

	public void SetBackDelegate(UIEventListener.VoidDelegate callback)
	{
		btn_back.SetDelegate(callback);
	}

	#region SET PARENT
	public void SetNeededController(AbstractController context, CommonController viewController)
	{
		GameObject go = GameObject.FindGameObjectWithTag("UIRoot");
		// When the UIRoot object carries a ResultView, both panels get depth 1; otherwise their
		// depths stay as they are.
		if(null != go && null != go.GetComponent<ResultView>())
		{
			this.GetComponent<UIPanel>().depth = 1;
			containerPanel.GetComponent<UIPanel>().depth = 1;
		}
	}
	#endregion

	#region page control
	public void SwitchStorePage(int targetPageIndex)
	{
		centerOnChild.closestObj = panels[targetPageIndex].transform;
		centerOnChild.Recenter();
		obj_loading.SetActive(targetPageIndex == (int)NewStoreController.StoreEnum.ITEM);
	}
	#endregion

	public void OnChanged(GameObject viewRoot)
	{
		lblCoin.text = GameSettings.countCoin.ToString();
		lblDiamond.text = GameSettings.countDiamond.ToString();
	}
}
