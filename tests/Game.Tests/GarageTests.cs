/*
 * Opens the garage from given saved preferences and checks choosing and buying paints and the
 * equipment view. OpenGarage boots, waits out start-up and taps BtnCustom. InGarage reaches
 * objects below CarView/ViewCar by path, so a test can read activeSelf, labels and sprites
 * directly. An active BtnBuy under a paint item marks the chosen paint, and the saved keys are
 * read from TestWorld.Saved().
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GarageTests
{
    private static string OpenGarage(string prefsJson)
    {
        TestWorld.Boot(prefsJson);
        TestWorld.Do("wait 3");
        return TestWorld.Do("tap BtnCustom");
    }

    private static GameObject InGarage(string path)
    {
        return GameObject.FindGameObjectWithTag("UIRoot").transform.Find("CarView/ViewCar/" + path).gameObject;
    }

    [Fact]
    public void ChosenPaintIsMarkedAndStillChosenAfterARestart()
    {
        OpenGarage(null);
        // With nothing saved, paint 0 is the chosen one.
        Assert.True(InGarage("Paints/ItemPaint0/BtnBuy").activeSelf);
        TestWorld.Do("tap ItemPaint1");
        Assert.False(InGarage("Paints/ItemPaint0/BtnBuy").activeSelf);
        Assert.True(InGarage("Paints/ItemPaint1/BtnBuy").activeSelf);
        Assert.Contains("\"car_paint_index_0\": 1", TestWorld.Saved());

        // Booting from the saved text stands for a restart, and paint 1 is still marked.
        OpenGarage(TestWorld.Saved());
        Assert.False(InGarage("Paints/ItemPaint0/BtnBuy").activeSelf);
        Assert.True(InGarage("Paints/ItemPaint1/BtnBuy").activeSelf);
    }

    [Fact]
    public void LockedPaintUnlocksOnlyWhenTheCoinsCoverItsPrice()
    {
        // 1999 coins against the 2000 price: the buy is refused, and the balance and price label
        // stay as they were.
        OpenGarage("{ \"count_coin\": \"1999\" }");
        TestWorld.Do("tap ItemPaint2");
        Assert.Equal("2000", InGarage("Paints/ItemPaint2/BtnBuy/Label").GetComponent<UILabel>().text);
        TestWorld.Do("tap BtnBuy");
        Assert.Contains("LabelCoin  UILabel=\"1999\"", TestWorld.Do("show"));
        Assert.Equal("2000", InGarage("Paints/ItemPaint2/BtnBuy/Label").GetComponent<UILabel>().text);
        Assert.DoesNotContain("car_paint_", TestWorld.Saved());
        // Looking at a locked paint does not keep it: the garage opens again on the saved one.
        TestWorld.Do("tap BtnCarBack");
        TestWorld.Do("tap BtnCustom");
        Assert.True(InGarage("Paints/ItemPaint0/BtnBuy").activeSelf);

        // With exactly 2000 coins the buy goes through and the balance drops to 0. The paint is
        // saved as unlocked (-1) and as the chosen paint.
        OpenGarage("{ \"count_coin\": \"2000\" }");
        TestWorld.Do("tap ItemPaint2");
        TestWorld.Do("tap BtnBuy");
        Assert.Contains("LabelCoin  UILabel=\"0\"", TestWorld.Do("show"));
        Assert.Equal("#0", InGarage("Paints/ItemPaint2/BtnBuy/Label").GetComponent<UILabel>().text);
        Assert.Contains("\"car_paint_locked_2\": -1", TestWorld.Saved());
        Assert.Contains("\"car_paint_index_0\": 2", TestWorld.Saved());
    }

    [Fact]
    public void EquipViewShowsTheStockAndTheButtonHintsWhenAnyRunsOut()
    {
        OpenGarage("{ \"count_n2o\": \"3\" }");
        // The hint stays hidden while stock is left; the second boot with count_n2o at 0 shows it.
        Assert.False(InGarage("BtnEquip/Hint").activeSelf);
        TestWorld.Do("tap BtnEquip");
        Assert.Equal("item_n2o", InGarage("ViewCarEquip/Equip2/Icon").GetComponent<UISprite>().spriteName);
        Assert.Equal("3", InGarage("ViewCarEquip/Equip2/Count").GetComponent<UILabel>().text);

        OpenGarage("{ \"count_n2o\": \"0\" }");
        Assert.True(InGarage("BtnEquip/Hint").activeSelf);
    }
}
