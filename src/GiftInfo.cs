using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 礼包信息
/// </summary>
public class GiftInfo
{
    /// <summary>
    /// The pack types, in the order of their ids (GiftInfoModel).
    /// </summary>
    public enum TypeEnum
    {
        testcar,
        firstpay,
        superpack,
    }

    private int _id;
    private bool _got;

    public GiftInfo(int id)
    {
        _id = id;
        _got = GameSettings.GetGiftGot(this);
    }

    public int id
    {
        get { return _id; }
    }

    public bool got
    {
        get { return _got; }
        set { _got = value; }
    }

    /// <summary>
    /// 可领取: after the first charge, until the gift is received, that is the first-purchase offer
    /// bought (FirstConsumptionController saves it).
    /// </summary>
    public bool CanReceive
    {
        get { return GameSettings.isCharged == 1 && PlayerPrefs.GetInt(FirstConsumptionController.PREF_KEY_FIRST_CONSUMPTION, -1) != 1; }
    }

    /// <summary>
    /// 类型: a TypeEnum name, the one of the pack's id.
    /// </summary>
    public string type
    {
        get { return ((TypeEnum)_id).ToString(); }
    }

    // 标题
    public string title;

    // 描述
    public string description;

    // 提示的格式: the test car's takes the time left ({0}), the superpack's the original price ({0}) and the price ({1})
    public string tipFormat;

    // 原价
    public int originalPrice;

    // 礼包的价格和购买
    public BuyInfo buyInfo;

    // 礼包里的物品; a superpack shows the first one apart
    public List<GiftItemInfo> items = new List<GiftItemInfo>();
}
