using System;
using UnityEngine;

/// <summary>
/// 零件配装: one row per equipment with its icon and how many the player holds, and a back button
/// to the garage.
/// </summary>
public class CarEquipView : AbstractView
{
    public Equip[] ecw;
    public AbstractWidget ln;

    [Serializable]
    public class Equip
    {
        public AbstractWidget ddl;
        public UISprite icon;
        public UILabel count;
    }

    private void Awake()
    {
        ln.SetDelegate(Back);
    }

    /// <summary>
    /// Shaped as a click handler; the argument is not read. Called again after a purchase.
    /// </summary>
    public void UpdateEquipInfo(GameObject go)
    {
        for (int i = 0; i < EquipInfoModel.GetTotalCount(); i++)
        {
            EquipInfo info = EquipInfoModel.GetInfo(i);
            ecw[i].icon.spriteName = GameData.DifferentiateIconNamePrefix + info.Type;
            ecw[i].count.text = GetCount(info.Type).ToString();
        }
    }

    private static int GetCount(string type)
    {
        if (type.Equals(GameData.ItemTypeEnum.coin.ToString()))
        {
            return GameSettings.countCoin;
        }
        if (type.Equals(GameData.ItemTypeEnum.magnet.ToString()))
        {
            return GameSettings.countMagnet;
        }
        if (type.Equals(GameData.ItemTypeEnum.n2o.ToString()))
        {
            return GameSettings.countN2O;
        }
        return GameSettings.countDash;
    }

    private void Back(GameObject go)
    {
        gameObject.SetActive(false);
    }
}
