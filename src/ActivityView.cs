/*
 * Holds the activity screen's widgets: tabs, page containers, a centring scroller, the back button
 * and the coin and diamond labels. The controller registers tab and back callbacks by index, moves
 * between pages with SwitchPage and calls OnChanged to reload the balances from GameSettings.
 */
using UnityEngine;

public class ActivityView : AbstractView {
    public ItemStoreTabWidget[] tabWidgets;


    public UILabel lbCoin;
    public UILabel lbDiamond;

    public UISprite spritTopLeft;
    public UISprite spritTopRight;

    public UISprite spritBottomLeft;
    public UISprite spritBottomRight;


	public GameObject viewContainer;
    public GameObject[] lbViews;
    public UICenterOnChild childCenter;
    public ImageButtonWidget btnBack;
    public GameObject lbLog;

    void Awake()
    {
        // The labels are filled at creation, so they show the balances before any callback runs.
        OnChanged();
    }

    void Start()
    {UMengConstant.CheckFirstStoreView();}

    public void SetSelected(int idx)
    {
        tabWidgets[idx].Selected();
    }

    public void SetDelegate(int idx,UIEventListener.VoidDelegate del)
    {
        tabWidgets[idx].SetDelChange(del);
    }

    public void SetBackDelegate(UIEventListener.VoidDelegate del)
    {
        btnBack.SetDelegate(del);
    }


   public void SetNeededController(AbstractController controller, CommonController cc)
   {
	   GameObject UIRoot = GameObject.FindGameObjectWithTag("UIRoot");
	   // Both panels get depth 1 only when an object tagged UIRoot exists and carries a
	   // ResultView; otherwise they keep the prefab's depths.
	   if(null!=UIRoot && null !=UIRoot.GetComponent<ResultView>() )
	   {
               GetComponent<UIPanel>().depth = 1;
               lbLog.GetComponent<UIPanel>().depth = 1;
	   }
   }

    public void SwitchPage(int i)
    {
        // closestObj is set before Recenter so that the scroller centres that page.
        childCenter.closestObj = lbViews[i].transform;
        childCenter.Recenter();
    }

    public void OnChanged()
    {
        lbCoin.text = GameSettings.countCoin.ToString();
        lbDiamond.text = GameSettings.countDiamond.ToString();
    }
}
