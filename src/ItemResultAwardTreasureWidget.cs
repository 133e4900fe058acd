/*
 * Shows one chest slot of a result screen and grants its reward. Create places the prefab and
 * calls Init. With a treasure, Init starts a box effect, picks a free medal chest or a
 * diamond-priced chest priced from BuyInfoData, hides the reward display and routes clicks to
 * OnBoxClick. Without one, Init destroys the parts and returns null. Opening swaps the box effect
 * for an open effect, credits the reward through GameSettings and sets icon and text, which appear
 * half a second later.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemResultAwardTreasureWidget : AbstractWidget
{
    private AbstractController controller;
    private int index;
    private bool hasTreasure;
    private TreasureInfo treasureInfo;
    private LevelInfo levelInfo;
    private Constant.VoidVoidDelegate openCallback;
    private GameObject boxEffect;
    /// <summary>
    /// Stays null for a medal chest, so OnBoxClick opens that chest without charging diamonds.
    /// </summary>
    private BuyInfo buyInfo;

    public UISprite dfp;
    public UILabel dfq;
    public UISprite dfr;
    public GameObject dfs;
    public UILabel dft;
    public UILabel ࡲ;

    public override void Start()
    {
        base.Start();
    }

    public ItemResultAwardTreasureWidget Init(AbstractController owner, int position, bool treasure, TreasureInfo info, LevelInfo level, Constant.VoidVoidDelegate callback)
    {
        controller = owner;
        index = position;
        hasTreasure = treasure;
        treasureInfo = info;
        levelInfo = level;
        openCallback = callback;
        if (hasTreasure)
        {
            boxEffect = ParticleConstant.ShowEffectBox(gameObject, dfr);
            // A negative SoundEffectID (the chest's buy id) shows the medal box with no price label;
            // otherwise it shows a diamond price and the special box.
            if (info.SoundEffectID < 0)
            {
                dfp.spriteName = "ico_medal";
                Object.Destroy(dfq.gameObject);
                dfr.spriteName = "item_treasure";
            }
            else
            {
                dfp.spriteName = "ico_diamond";
                // If several BuyInfos share the id, the last one wins. If none matches, buyInfo
                // stays null and reading its Price below throws, so SoundEffectID must name an
                // existing BuyId.
                foreach (BuyInfo candidate in BuyInfoData.BuyInfos)
                {
                    if (candidate.BuyId == info.SoundEffectID)
                    {
                        buyInfo = candidate;
                    }
                }
                dfq.text = buyInfo.Price.ToString();
                dfr.spriteName = "item_treasure_sp";
            }

            // The reward label and dfs stay hidden until OpenTreasureInvoke shows them, and dft is
            // removed from every treasure slot.
            dfs.gameObject.SetActive(false);
            ࡲ.gameObject.SetActive(false);
            Object.Destroy(dft.gameObject);

            SetDelegate(new UIEventListener.VoidDelegate(OnBoxClick));

            return this;
        }
        else
        {
            Object.Destroy(dfp.gameObject);
            Object.Destroy(dfq.gameObject);
            Object.Destroy(dfr.gameObject);
            Object.Destroy(dfs.gameObject);
            Object.Destroy(ࡲ.gameObject);
            // Create passes this null on for an empty slot, so callers must check for it.
            return null;
        }
    }

    /// <summary>
    /// A priced chest opens once its price in diamonds is paid; short of diamonds it stays shut.
    /// </summary>
    private void OnBoxClick(GameObject go)
    {
        // The || stops at a null buyInfo, so SubCountDiamond is called only for a priced chest.
        if (null == buyInfo || GameSettings.SubCountDiamond(buyInfo.Price))
        {
            OpenTreasure(null);
        }
    }

    private void OpenTreasure(string unused)
    {
        BuyInfo buyInfo = new BuyInfo();
        if (buyInfo != null)
        {
            UMengConstant.CheckFirstOpenBoxVIP();
        }
        else
        {
            UMengConstant.CheckFirstOpenBox();
        }

        // The idle box effect is destroyed before the open effect starts, so the two don't play
        // together.
        if (null != this.boxEffect)
        {
            Object.Destroy(this.boxEffect);
        }
        ParticleConstant.ShowEffectOpenBox(gameObject, dfr);

        // Any scale tween left on the box sprite is removed and the scale reset to 1 before the
        // reward icon replaces the box.
        if (dfr.GetComponent<TweenScale>())
        {
            Object.Destroy(dfr.GetComponent<TweenScale>());
            dfr.transform.localScale = new Vector3(1f, 1f, 1f);
        }

        // TreasureType names the item type and is matched against the GameData.ItemTypeEnum names;
        // for a car, TreasureAmount is the car id and not an amount.
        string value = treasureInfo.TreasureType;
        int amount = treasureInfo.TreasureAmount;
        int num = amount;
        string text = null;
        // Each branch swaps the box sprite for the item's icon and credits amount through
        // GameSettings. A type that matches no branch keeps the box sprite and still shows
        // "+amount".
        if (value.Equals(GameData.ItemTypeEnum.coin.ToString()))
        {
            dfr.spriteName = GameData.ItemImgEnum.item_coin.ToString();
            GameSettings.AddCountCoin(amount);
            if (buyInfo == null)
            {
                UMengConstant.Bonus("T_ITEM_COIN", amount, 1.0, 2);
            }
        }
        else
        {
            if (value.Equals(GameData.ItemTypeEnum.diamond.ToString()))
            {
                dfr.spriteName = GameData.ItemImgEnum.item_diamond.ToString();
                GameSettings.AddCountDiamond(amount);
                if (buyInfo == null)
                {
                    UMengConstant.Bonus("T_ITEM_DIAMOND", amount, 300.0, 2);
                }
            }
            else
            {
                if (value.Equals(GameData.ItemTypeEnum.gas.ToString()))
                {
                    dfr.spriteName = GameData.ItemImgEnum.item_gas.ToString();
                    GameSettings.AddCountGas(amount);
                    if (buyInfo == null)
                    {
                        UMengConstant.Bonus("T_ITEM_GAS", amount, 300.0, 2);
                    }
                }
                else
                {
                    if (value.Equals(GameData.ItemTypeEnum.n2o.ToString()))
                    {
                        dfr.spriteName = GameData.ItemImgEnum.item_n2o.ToString();
                        GameSettings.AddCountN2O(amount);
                        if (buyInfo == null)
                        {
                            UMengConstant.Bonus("T_ITEM_N2O", amount, 150.0, 2);
                        }
                    }
                    else
                    {
                        if (value.Equals(GameData.ItemTypeEnum.dash.ToString()))
                        {
                            dfr.spriteName = GameData.ItemImgEnum.item_dash.ToString();
                            GameSettings.AddCountDash(amount);
                            if (buyInfo == null)
                            {
                                UMengConstant.Bonus("T_ITEM_DASH", amount, 300.0, 2);
                            }
                        }
                        else
                        {
                            if (value.Equals(GameData.ItemTypeEnum.magnet.ToString()))
                            {
                                dfr.spriteName = GameData.ItemImgEnum.item_magnet.ToString();
                                GameSettings.AddCountMagnet(amount);
                                if (buyInfo == null)
                                {
                                    UMengConstant.Bonus("T_ITEM_MAGNET", amount, 150.0, 2);
                                }
                            }
                            else
                            {
                                if (value.Equals(GameData.ItemTypeEnum.car.ToString()))
                                {
                                    // A car found by id is unlocked, its name becomes the label
                                    // and num becomes 1. An unknown id clears the sprite, and the
                                    // label reads "+0".
                                    CarInfo carInfoById = CarInfoManager.GetCarInfoById(amount);
                                    if (carInfoById != null)
                                    {
                                        dfr.spriteName = GameData.ItemImgEnum.item_CAR_.ToString() + carInfoById.carId;
                                        GameSettings.UnlockCar(carInfoById);
                                        text = carInfoById.Name;
                                        num = 1;
                                    }
                                    else
                                    {
                                        dfr.spriteName = string.Empty;
                                        num = 0;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // Without a car name the label is "+" followed by the count, so 500 coins read "+500".
        ࡲ.text = null != text ? text : "+" + num;

        // OpenTreasureInvoke is found by name and shows the label and dfs half a second after the
        // icon changes.
        base.Invoke("OpenTreasureInvoke", 0.5f);
        // openCallback is optional and is skipped when null.
        if (openCallback != null)
        {
            openCallback();
        }
        base.Disabled();
    }

    protected void OpenTreasureInvoke()
    {
        dfs.gameObject.SetActive(true);
        ࡲ.gameObject.SetActive(true);
    }

    public static ItemResultAwardTreasureWidget Create(AbstractController owner, GameObject parent, int position, bool treasure, TreasureInfo info, LevelInfo level, Constant.VoidVoidDelegate callback)
    {
        GameObject go = (GameObject)Object.Instantiate(Resources.Load("Prefab/Component/ItemResultAwardTreasure"));
        go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector3(Utils.GetPositionOfList(position, 4, 140), 0f, 0f);
        go.transform.localScale = parent.transform.localScale;
        go.transform.localEulerAngles = parent.transform.localEulerAngles;

        return go.GetComponent<ItemResultAwardTreasureWidget>().Init(owner, position, treasure, info, level, callback);
    }

    public void ShowGuide(List<string> names, int depth, int position, int sortingOrder, UIEventListener.VoidDelegate guideDelegate)
    {
        // dfs and the reward label get the depth added when names is null or holds their object's
        // name.
        if ((names == null) || (names.Contains(dfs.name)))
            dfs.GetComponent<UIWidget>().depth += depth;
        if ((names == null) || (names.Contains(ࡲ.name)))
            ࡲ.depth += depth;
        // The int? argument makes this call resolve to the other ShowGuide overload rather than
        // this method, so it does not recurse.
        ShowGuide(names, depth, position, new int?(sortingOrder), guideDelegate);
    }
}
