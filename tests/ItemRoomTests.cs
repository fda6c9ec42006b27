/*
 * Reaches the item room through Step with a certain item-room chance. It then tests the
 * three-click chest and the card that leads back, each card's stat change, and the hp check that
 * ends the game.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ItemRoomTests : Play
{
    [Fact]
    public void ChestOpensOnTheThirdClickAndTheCardLeadsBackToTheOverworld()
    {
        Step(100, -1);
        Click("Chest");
        Click("Chest");
        // After two clicks the chest is tinted but still closed.
        Assert.Equal(0.5f, Named<Image>("Chest").color.g, 3);
        Assert.DoesNotContain("[Card]", Screen);
        Click("Chest");
        Assert.Contains("[Card]", Screen);
        Assert.DoesNotContain("[Chest]", Screen);

        Click("Card");
        Assert.Contains(Named<Image>("Card").sprite.name, new[] { "sword card", "shield card", "fire card", "potion card", "heart card" });
        Assert.DoesNotContain("[Card]", Screen);
        Engine.Run(4.5f);
        Assert.StartsWith("== Overworld", Screen);
    }

    [Theory]
    [InlineData(0, 12, 1, 100, 50)]
    [InlineData(1, 10, 1.1f, 100, 50)]
    [InlineData(2, 10, 1, 100, 40)]
    [InlineData(3, 10, 1, 100, 80)]
    [InlineData(4, 10, 1, 110, 72)]
    public void CardsChangeTheStats(int card, float dmg, float res, float maxHp, float hp)
    {
        Step(100, -1);
        Game.playerHP = 50;
        // CardEffects is a private instance method, so it is called through reflection with the
        // card index. Each row gives the stats expected from 10 damage, 1 resistance, 100 max hp
        // and the 50 hp set above.
        typeof(CardPicker).GetMethod("CardEffects", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Find<CardPicker>(), new object[] { card });
        Assert.Equal((dmg, res, maxHp, hp), (Game.playerDMG, Game.playerRES, Game.playerMaxHP, Game.playerHP));
    }

    [Fact]
    public void HpAtZeroOpensGameOver()
    {
        Step(100, -1);
        // Hp at zero ends the game within 2.5 s, even outside a battle.
        Game.playerHP = 0;
        Engine.Run(2.5f);
        Assert.StartsWith("== GameOver", Screen);
    }
}
