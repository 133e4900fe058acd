using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 车库: the current car with its paints and fragments, and the buttons to its upgrade and equip
/// views. It opens over the main screen, whose buttons rest until it goes back.
/// </summary>
public class CarView : AbstractController
{
    // Set by the result screens before they go back to the main scene.
    public static int carInfoIndex;
    public static int OnePlayerMode = -1;
    public static int InitMode;

    public UISprite car;
    public GameObject paintParent;
    public ShopButtonWidget m_pFragmentWidget;
    public ImageButtonWidget m_pUpgradeBtn;
    public ImageButtonWidget m_pEquipBtn;
    public GameObject equipHint;
    public ImageButtonWidget btnBack;
    public GameObject ࡍ;
    public CarUpgradeView ࡆ;
    public GameObject edi;

    private CommonController commonController;
    private List<ItemPaintWidget> paints = new List<ItemPaintWidget>();

    public static CarView Create(CommonController common)
    {
        common.DisableView();
        GameObject go = (GameObject)Object.Instantiate(Resources.Load("Prefab/View/ViewCar"));
        go.transform.parent = common.carView.transform;
        CarView view = go.GetComponent<CarView>();
        common.PushView(view);
        view.Init(common);
        return view;
    }

    private void Init(CommonController common)
    {
        commonController = common;
        m_pUpgradeBtn.SetDelegate(ShowUpgradeView);
        m_pEquipBtn.SetDelegate(ShowEquipView);
        btnBack.SetDelegate(Back);

        CarInfo info = CarInfoManager.GetCurrentCarInfo();
        for (int i = 0; i < info.paints.Length; i++)
        {
            ItemPaintWidget paint = ItemPaintWidget.Create(paintParent, this, i, info.paints.Length, RefreshCar, SelectPaint);
            paint.name = "ItemPaint" + i;
            paints.Add(paint);
        }
        SelectPaint(null);
        paints[info.paintIndex].ShowBuyBtn();
        RefreshCar(null);

        for (int i = 0; i < CarInfoData.carInfos.Length; i++)
        {
            ItemFragmentWidget.Create(m_pFragmentWidget.gameObject, i, GameData.ItemImgEnum.item_CAR_.ToString() + CarInfoData.carInfos[i].carId, CarInfoData.carInfos[i].Name);
        }
        equipHint.SetActive(EquipInfoModel.IsAnyEquipLack());

        if (GuideConstant.NeedShowGuideSimpleCar())
        {
            SimpleCarGuide.Create(gameObject, 0, this);
        }
    }

    /// <summary>
    /// Only the chosen paint shows its button: its name, or its price while it is locked.
    /// </summary>
    private void SelectPaint(GameObject go)
    {
        foreach (ItemPaintWidget paint in paints)
        {
            paint.HideBuyBtn();
        }
    }

    private void RefreshCar(GameObject go)
    {
        CarInfo info = CarInfoManager.GetCurrentCarInfo();
        car.color = info.paints[info.paintIndex].color;
    }

    private void ShowUpgradeView(GameObject go)
    {
        ࡍ.SetActive(true);
    }

    private void ShowEquipView(GameObject go)
    {
        edi.SetActive(true);
        edi.GetComponent<CarEquipView>().UpdateEquipInfo(null);
        if (GuideConstant.NeedShowGuideSimpleCarEquip())
        {
            SimpleCarEquipGuide.Create(edi, 0, edi.GetComponent<CarEquipView>());
        }
    }

    /// <summary>
    /// Taps on the garage do nothing until EnableView.
    /// </summary>
    public void DisableView()
    {
        AbstractWidget.DisableAll(gameObject);
    }

    public void EnableView()
    {
        AbstractWidget.EnableAll(gameObject);
    }

    /// <summary>
    /// A locked paint that was only being looked at goes back to the saved one.
    /// </summary>
    public override void Back(GameObject go)
    {
        CarInfo info = CarInfoManager.GetCurrentCarInfo();
        info.paintIndex = GameSettings.GetIndexCarPaint(info);
        commonController.EnableView();
        Remove();
    }
}
