/*
 * Exercises the store, opened from the main screen or over the level screen, with 30000 coins
 * saved at boot. Purchases are checked through the coin label, the toasts in the dump,
 * GameSettings and Saved().
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class StoreTests
{
    [Fact]
    public void ACarBoughtWithCoinsTakesItsPriceAndTooFewCoinsChangeNothing()
    {
        TestWorld.Boot("{ \"count_coin\": \"30000\" }");
        TestWorld.Do("wait 3");
        TestWorld.Do("tap ButtonShop");
        string store = TestWorld.Do("show");
        Assert.Contains("LabelTop  UILabel=\"#312\"", store);
        Assert.Contains("LabelTop  UILabel=\"#320\"", store);
        Assert.DoesNotContain("\n  CarView\n", store);

        TestWorld.Do("tap TabCarPack");
        // The car pack tab scrolls the goods table so that its local x is exactly -3840.
        Assert.Equal(-3840f, GameObject.FindGameObjectWithTag("ViewStore").GetComponent<StoreView>().table.transform.localPosition.x);
        // A car in yuan first: its loading dialog comes and goes, and the tiles take taps again.
        TestWorld.Do("tap ItemStoreGoodsScroll#2");
        TestWorld.Do("wait 1");
        // After the one-second wait the tiles respond again, and tile 1 takes 28000 of the 30000
        // coins and unlocks car 1.
        TestWorld.Do("tap ItemStoreGoodsScroll#1");
        Assert.Contains("LabelCoin  UILabel=\"2000\"", TestWorld.Do("show"));
        Assert.Contains("\"count_coin\": \"2000\"", TestWorld.Saved());
        Assert.Contains("\"car_locked_1\": -1", TestWorld.Saved());

        TestWorld.Do("tap ItemStoreGoodsScroll#3");
        // With 2000 coins left, tile 3 only shows a negative toast, and the coins and locks stay
        // unchanged.
        Assert.Contains("Toast  UILabel=\"-126000\"", TestWorld.Do("show"));
        Assert.Contains("\"count_coin\": \"2000\"", TestWorld.Saved());
        Assert.DoesNotContain("car_locked_3", TestWorld.Saved());

        TestWorld.Do("back");
        string closed = TestWorld.Do("show");
        Assert.DoesNotContain("ViewStore", closed);
        Assert.Contains("\n  CarView\n", closed);
    }

    [Fact]
    public void OverTheLevelScreenATileInYuanOrOfGoodsThatNothingHoldsChangesNothingAndBackShowsTheLevelsAgain()
    {
        TestWorld.Boot("{ \"count_coin\": \"30000\" }");
        TestWorld.Do("wait 3");
        TestWorld.Do("tap ButtonLevel");
        TestWorld.Do("tap ButtonShop");
        Assert.DoesNotContain("ViewLevel", TestWorld.Do("show"));
        TestWorld.Do("tap ItemStoreGoodsScroll#33");
        TestWorld.Do("tap ItemStoreGoods#3");
        TestWorld.Do("wait 1");
        Assert.Equal(30000, GameSettings.countCoin);
        Assert.Equal(5, GameSettings.countN2O);
        // Only the order in yuan answers, unpaid.
        Assert.Equal(new[] { "Toast  UILabel=\"1\"" }, TestWorld.Do("show").Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("Toast")));

        // The full path picks the store's own back button.
        TestWorld.Do("tap UIRoot/ViewStore/TitleBar/BtnBack");
        string closed = TestWorld.Do("show");
        Assert.DoesNotContain("ViewStore", closed);
        Assert.Contains("ViewLevel", closed);
    }
}
