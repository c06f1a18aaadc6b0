/*
 * Checks each game behaviour once through the Play base class. Tests set ItemData fields directly
 * where the starting state matters, drive the scene with command lines in the form
 * GameScene.Execute reads, and check the printed screen or the scene's objects. Pixel positions
 * follow GameScene's mapping of 100 pixels per world unit around pixel (800, 300).
 */
using UnityEngine;
using Xunit;

/// <summary>One test for each job of the game.</summary>
public class JobTests : Play
{
    [Fact]
    public void StartGivesTenOfEachBaseStockAndTheHudShowsIt()
    {
        var screen = Run("show");
        Assert.Equal(new[] { 10, 10, 10, 10 }, new[] { Scene.Item.AddWater, Scene.Item.AddFire, Scene.Item.AddAir, Scene.Item.AddDirt });
        Assert.Contains("Money §0.0 +0.0/sec", screen);
        Assert.Contains("Stock Water 10, Fire 10, Air 10, Dirt 10", screen);
    }

    [Theory]
    [InlineData("WaterAdd", "Water")]
    [InlineData("FireAdd", "Fire")]
    [InlineData("AirAdd", "Air")]
    [InlineData("DirtAdd", "Dirt")]
    public void SpawnPutsACardAboveTheCursorUntilTheStockRunsOut(string button, string element)
    {
        var stock = typeof(ItemData).GetField("Add" + element);
        stock.SetValue(Scene.Item, 1);
        // The pointer at 1000 200 is world (2, -1), so the card lands one unit higher at pixel
        // 1000 300. With the stock set to 1, the second click lays nothing and leaves the stock at
        // 0.
        var screen = Run("move 1000 200", "click " + button, "click " + button, "show");
        Assert.Single(Scene.Cards());
        Assert.Contains($"Card {element} at 1000 300", screen);
        Assert.Equal(0, stock.GetValue(Scene.Item));
    }

    [Theory]
    [InlineData("BuyWater", "AddWater", 0)]
    [InlineData("BuyFire", "AddFire", 1)]
    [InlineData("BuyAir", "AddAir", 2)]
    [InlineData("BuyDirt", "AddDirt", 3)]
    public void BuyingStockTakesItsCostAndNothingWithoutTheMoney(string button, string stock, int index)
    {
        Scene.Item.Cost = new float[] { 1, 2, 3, 4 };
        Scene.Item.Money = Scene.Item.Cost[index] * 1.5f;
        // With money at one and a half prices, the first buy leaves half a price and raises the
        // stock from 10 to 11. The second buy cannot pay, so there is one sell sound and one unit
        // in all.
        Run("click " + button, "click " + button);
        Assert.Equal(11, typeof(ItemData).GetField(stock).GetValue(Scene.Item));
        Assert.Equal(Scene.Item.Cost[index] / 2, Scene.Item.Money, 3);
        Assert.Equal(new[] { "sell" }, Sounds());
    }

    [Fact]
    public void IncomePaysATenthOfTheRateEveryTenthOfASecond()
    {
        Scene.Item.SecMoney = 3;
        Assert.Equal(0f, Scene.Item.Money);
        // wait 0.05 is 3 frames, under a tenth of a second, so nothing is paid yet. wait 1 adds 60
        // frames, past a full second, so ten tenth-second payments of 0.3 make 3.
        var screen = Run("wait 0.05", "show");
        Assert.Contains("Money §0.0 +3.0/sec", screen);
        screen = Run("wait 1", "show");
        Assert.Equal(3f, Scene.Item.Money, 3);
        Assert.Contains("Money §3.0 +3.0/sec", screen);
    }

    [Fact]
    public void TheBigTableCostsFiveHundred()
    {
        // 499.9 falls short of the 500 price, so nothing changes; exactly 500 buys the big table
        // and leaves 0.
        Scene.Item.Money = 499.9f;
        Assert.Contains("Small table, shop open", Run("click BuyStol", "show"));
        Scene.Item.Money = 500;
        var screen = Run("click BuyStol", "show");
        Assert.Contains("Big table, shop closed", screen);
        Assert.False(Scene.Item.Stol[0].activeSelf);
        Assert.Equal(0f, Scene.Item.Money);
        Assert.Contains("Sounds sell", screen);
    }

    [Fact]
    public void PressingOnACardAndMovingThePointerDragsIt()
    {
        // Spawning at world (0, 0) lays the card at pixel 800 400. Pressing on it and moving to
        // 1200 250 drags it there, with z kept at 0.
        Run("move 800 300", "click WaterAdd", "move 800 400", "down", "move 1200 250");
        Assert.Contains("Card Water at 1200 250", Run("show"));
        Assert.Equal(0f, Scene.Cards()[0].transform.position.z);
    }

    [Fact]
    public void HoveringACardShowsItsOwnNameAndArmsIt()
    {
        // Two cards sit at 800 400 and 1000 400, and only the hovered one shows its name and is
        // armed. Moving the pointer off to 800 100 clears both.
        Run("move 800 300", "click WaterAdd", "move 1000 300", "click WaterAdd", "move 800 400");
        var water = Scene.Cards()[0].GetComponent<Water>();
        Assert.True(water.Acc);
        var screen = Run("show");
        Assert.Contains("Card Water at 800 400, name shown", screen);
        Assert.Contains("Card Water at 1000 400, name hidden", screen);
        Run("move 800 100");
        Assert.False(water.Acc);
        Assert.Contains("Card Water at 800 400, name hidden", Run("show"));
    }

    [Fact]
    public void FireDroppedOnWaterMakesOneSteamWithABurstAndTheSteamSound()
    {
        DropFireOnWater();
        var steam = Assert.Single(Scene.Cards());
        Assert.Equal("Steam", steam.tag);
        Assert.Equal(steam.transform.position, Assert.Single(Scene.Cards(true)).transform.position);
        Assert.True(Scene.Item.bSteam);
        Assert.Equal(new[] { "steam" }, Sounds());
    }

    [Theory]
    [InlineData("Rain", "Rain", "Storm")]
    [InlineData("Mountain", "Lava", "Volcano")]
    public void TheHeldCardDroppedOnTwoPartnersAtOnceMakesOneResult(string held, string partner, string result)
    {
        // The two partners, 20 pixels apart, overlap each other, and the drop at 410 lands on
        // both. One partner must be left beside a single result and one burst.
        Place(held, 200, 400);
        Place(partner, 400, 400);
        Place(partner, 420, 400);
        Run("move 200 400", "down", "move 410 400", "up");
        Assert.Equal(new[] { partner, result }, Scene.Cards().ConvertAll(card => card.tag));
        Assert.Single(Scene.Cards(true));
    }

    [Fact]
    public void ACardDroppedOnSellIsGoneAndTheIncomeRises()
    {
        DropFireOnWater();
        // Pressing at 820 400 picks up the steam, and dropping it at 700 100, the centre of the
        // sell area, removes it. That raises income to 0.1/sec, which pays 0.2 over the 2-second
        // wait.
        Run("move 820 400", "down", "move 700 100", "up");
        Assert.Empty(Scene.Cards());
        Assert.Equal(new[] { "steam", "sell" }, Sounds());
        Assert.Contains("Money §0.2 +0.1/sec", Run("wait 2", "show"));
    }

    [Fact]
    public void TheBookOpensEachDiscoveredElementInItsOwnSlot()
    {
        var book = Scene.Book;
        for (int i = 0; i < book.IcoElem.Length; i++)
        {
            typeof(ItemData).GetField("b" + GameScene.Elements[i + 4].Name).SetValue(Scene.Item, true);
            // One frame, round(0.02 × 60) = 1, is enough for slot i to open after its b flag is
            // set, and only slots 0 to i may be open.
            Run("wait 0.02");
            for (int slot = 0; slot < book.IcoElem.Length; slot++)
            {
                bool open = slot <= i;
                Assert.Equal(open, book.IcoElem[slot].activeSelf);
                Assert.Equal(!open, book.IcoClosed[slot].activeSelf);
                Assert.Equal(open, book.Craft[slot].activeSelf);
                Assert.Equal(book.Color[open ? 0 : 1], book.Sp[slot].color);
            }
        }
    }

    [Fact]
    public void HoveringABookSlotShowsItsRecipePanel()
    {
        // Pixel 850 450 is world (0.5, 1.5), the centre of slot 8, Mountain; its recipe shows as
        // locked because bMountain was never set.
        Assert.Contains("Recipe panel Mountain at 850 450, recipe locked", Run("move 850 450", "show"));
        Assert.DoesNotContain("Recipe panel", Run("move 800 100", "show"));
    }

    [Fact]
    public void HoveringSellShowsTheTipAtTheCursor()
    {
        // Pixel 700 150 lies inside the sell area's box of 600 to 800 by 0 to 200, so the tip
        // shows at the cursor; 1000 100 lies outside it.
        Run("move 700 150", "wait 0.1");
        Assert.True(Scene.Tip.activeSelf);
        Assert.Equal(Scene.Cursor.transform.position, Scene.Tip.transform.position);
        Run("move 1000 100");
        Assert.False(Scene.Tip.activeSelf);
    }

    [Fact]
    public void TheCursorFollowsThePointer()
    {
        // Pixel 1000 500 is world (2, 2).
        Run("move 1000 500");
        var position = Scene.Cursor.transform.position;
        Assert.Equal(new[] { 2f, 2f, 0f }, new[] { position.x, position.y, position.z });
    }

    [Fact]
    public void ABurstRemovesItselfOneSecondAfterItAppears()
    {
        DropFireOnWater();
        // 0.95 s is 57 frames, so the burst is still there; 3 more frames reach one second, and
        // then it is gone.
        Run("wait 0.95");
        Assert.Single(Scene.Cards(true));
        Run("wait 0.05");
        Assert.Empty(Scene.Cards(true));
    }
}
