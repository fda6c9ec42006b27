/*
 * Reaches the shop by walking until the shop tile appears, then buys cards. Reaches the end
 * screens through Game.LoadThatScene to test StartAgain, Quit and the colour cycle.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopAndEndScreenTests : Play
{
    [Fact]
    public void ShopSellsCardsForTheirPricesAndFlashesRedWithoutTheCoins()
    {
        // Even with isBoss set, leaving the shop at the end keeps the level at 1.
        Game.isBoss = true;
        NewGame();
        Keys(new string('D', 31));
        Engine.Frame();
        Enter(Find<ShopTile>().transform.position);
        Engine.Run(2.5f);
        string[] cards = { "SwordCard", "ShieldCard", "HeartCard", "PotionCard" };
        var prices = cards.Select(card => int.Parse(Named<Text>(card + "Price").text)).ToArray();
        Assert.All(prices, price => Assert.InRange(price, 5, 9));

        // With no coins the purchase fails: the price turns red and a RedFlash image shows for
        // less than 0.7 s.
        Click("SwordCard");
        Assert.Equal(new Color(1, 0, 0, 1), Named<Text>("SwordCardPrice").color);
        Assert.NotNull(Named<Image>("RedFlash"));
        Engine.Run(0.7f);
        Assert.Null(Named<Image>("RedFlash"));

        Shoppingspree.coinIndex = 40;
        Game.playerHP = 50;
        cards.ToList().ForEach(Click);
        // Starting from 10 damage, 1 resistance, 100 max hp and 50 hp, the four cards give these
        // stats, and each card's price is taken from the wallet.
        Assert.Equal((12f, 1.1f, 110f, 105f), (Game.playerDMG, Game.playerRES, Game.playerMaxHP, Game.playerHP));
        Assert.Contains("Wallet: " + (40 - prices.Sum()), Screen);
        Assert.Equal("empty card", Named<Image>("SwordCard").sprite.name);
        Assert.DoesNotContain("Price", Screen);
        // A sold card shows as empty, so clicking it again takes no coins and changes nothing.
        Shoppingspree.coinIndex = 40;
        Click("SwordCard");
        Assert.Equal((40, 12f), (Shoppingspree.coinIndex, Game.playerDMG));

        Click("Return");
        Engine.Run(2.5f);
        Assert.StartsWith("== Overworld", Screen);
        Assert.Equal(1, Game.levelIndex);
    }

    [Fact]
    public void GameOverAtTheFirstLevelStartsAgainWithFreshStatsAndTheColoursCycle()
    {
        NewGame();
        Game.playerHP = 5;
        Game.LoadThatScene(5);
        Engine.Run(2.5f);
        var background = Named<Image>("EndScreen");
        // The background's green rises between 2.5 s and 3.5 s and has fallen again by 5.5 s.
        float first = background.color.g;
        Engine.Run(1);
        float second = background.color.g;
        Engine.Run(2);
        Assert.True(first < second && background.color.g < second);

        // At level 1, StartAgain gives fresh stats and a new 10-column map of 10 × 4 - 1 = 39
        // tiles.
        Click("StartAgain");
        Engine.Run(4);
        Assert.StartsWith("== Overworld\nHp: 100 / 100", Screen);
        Assert.Equal(39, Object.FindObjectsOfType<InteractiveTile>().Length);
    }

    [Fact]
    public void GameOverLaterStartsAgainFromTheSlotsSave()
    {
        Game.levelIndex = 3;
        Game.playerHP = 40;
        NewGame();
        // Level 3 with 40 hp is saved to the new game's slot, and StartAgain reloads that save.
        SaveSystem.SavePlayer(Game.saveLocation);
        Game.playerHP = 0;
        Game.LoadThatScene(5);
        Engine.Run(2.5f);
        Click("StartAgain");
        Engine.Run(2.5f);
        Assert.StartsWith("== Overworld\nHp: 40 / 100\nDamage: 10\nLevel: 3", Screen);
    }

    [Fact]
    public void VictoryStartsAgainAtTheMainMenuAndQuitEndsTheRun()
    {
        NewGame();
        Game.LoadThatScene(4);
        Engine.Run(2.5f);
        // From Victory, StartAgain returns to the main menu and clears setupIsDone.
        Click("StartAgain");
        Engine.Run(2.5f);
        Assert.StartsWith("== MainMenu", Screen);
        Assert.False(Game.setupIsDone);

        Game.LoadThatScene(4);
        Engine.Run(2.5f);
        Click("Quit");
        Assert.True(Engine.quit);
    }
}
