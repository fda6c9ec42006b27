/*
 * Tests the battle scene from the inside. Each test reaches a battle through Play's Step or by
 * walking to the boss tile, then rewrites the live Enemy and BattlePlayer fields, clicks attack
 * buttons and advances game time with Engine.Run before checking hp, the game tell text and the
 * screen. Fight stores both combatants in the fields below. Game's static fields carry hp, coins,
 * level and world between scenes and into the save slots.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BattleTests : Play
{
    /// <summary>
    /// Set by Fight, or directly by a test, before any use.
    /// </summary>
    private BattlePlayer player;
    private Enemy enemy;

    // A battle with an enemy that takes long to beat and hits with the given attack.
    private void Fight(string attackName, float baseDamage)
    {
        Step(-1, 100);
        player = Find<BattlePlayer>();
        enemy = Find<Enemy>();
        // With 1000 hp, no player hit can end the battle partway through a test.
        enemy.hp = enemy.maxHp = 1000;
        enemy.dmg = 10;
        // The tests rely on the enemy answering every turn with this single attack.
        enemy.enemyAttacks = new[] { new EnemyAttacks { attackName = attackName, baseDamage = baseDamage } };
    }

    private void Turn(string button)
    {
        Click(button);
        // 3.1 s covers the enemy's reply and the return of the attack buttons. The first test only
        // sees the buttons back after 1 + 0.6 + 1.5 s.
        Engine.Run(3.1f);
    }

    [Fact]
    public void PlayerAndEnemyTakeTurnsToHit()
    {
        Step(-1, 100);
        enemy = Find<Enemy>();
        // In a normal battle the enemy has half the hp listed in its entry and the listed damage.
        Assert.Contains(Find<ArenaController>().enemyInfos, info => info.enemyName == enemy.enemyName && info.enemyHp * 0.5f == enemy.maxHp && info.enemyDmg == enemy.dmg);
        // With no type and no crit chance, Fireball takes exactly the player's base damage of 10.
        enemy.type = "";
        Find<BattlePlayer>().attacks[0].critChance = 0;
        Click("FireBall");
        Assert.Equal(enemy.maxHp - 10, enemy.hp);
        Assert.Contains("GameTell: Mr. Bagginton used Fireball\n", Screen);
        Assert.Contains("EnemyHit: 10\n", Screen);
        Assert.DoesNotContain("[FireBall]", Screen);
        Engine.Run(1);
        // One second later the health bar is still sliding from full down toward the new hp
        // fraction.
        Assert.InRange(Find<Slider>().value, enemy.hp / enemy.maxHp, 0.99f);
        Engine.Run(0.6f);
        Assert.Contains("GameTell: " + enemy.enemyName + " used ", Screen);
        Assert.DoesNotContain("EnemyHit", Screen);
        Assert.DoesNotContain("[FireBall]", Screen);
        Engine.Run(1.5f);
        Assert.Contains("[FireBall]\n[Sword]\n[Ram]", Screen);
    }

    [Theory]
    [InlineData("FireBall", 0, "Rock")]
    [InlineData("Sword", 1, "Paper")]
    [InlineData("Ram", 2, "Scissors")]
    public void AttackWinningOverTheTypeHitsHarderAndCriticalHitsHarderStill(string button, int attack, string type)
    {
        Fight("Slap", 0);
        var attacks = player.attacks[attack];
        attacks.critChance = 0;
        enemy.type = type;
        Click(button);
        // A winning type multiplies the hit by 1.5 on top of the player's 10 damage. For example,
        // a base damage of 2 takes 30 hp, leaving 970.
        Assert.Equal(1000 - 15 * attacks.baseDamage, enemy.hp, 3);
        Assert.Equal("Mr. Bagginton used " + attacks.attackName + ", it was very effective!", SetupHeader.gameTell.text);
        // Lets the enemy's turn finish so that the next click is accepted.
        Engine.Run(3.1f);

        attacks.critChance = 100;
        enemy.type = "Other";
        enemy.hp = 1000;
        Click(button);
        Assert.Equal(1000 - 10 * attacks.baseDamage * attacks.critDamage, enemy.hp, 3);
        Assert.Equal("Mr. Bagginton used " + attacks.attackName + "\nIt was a critical hit!", SetupHeader.gameTell.text);
    }

    [Fact]
    public void InfectTakesSeventyPercentOfTheHpAtThree()
    {
        // Infect at base 0.5 takes 5 hp a turn: 100, then 95, then 90 with the counter at 2. The
        // third turn takes 5 more, down to 85, then leaves 30% of that (25.5) and resets the
        // counter.
        Fight("Infect", 0.5f);
        Turn("Ram");
        Turn("Ram");
        Assert.Equal((90f, 2), (player.hp, Find<ArenaController>().infectIndex));
        Turn("Ram");
        Assert.Equal(0, Find<ArenaController>().infectIndex);
        Assert.Equal(85 * 0.3f, player.hp, 3);
    }

    [Theory]
    [InlineData("Dodge")]
    [InlineData("Stun")]
    public void DodgeAndStunMakeTheNextAttackFail(string attackName)
    {
        Fight(attackName, 0);
        Turn("Sword");
        // From here on the enemy only slaps, so the failed Sword below comes from the earlier
        // Dodge or Stun.
        enemy.enemyAttacks[0].attackName = "Slap";
        float hp = enemy.hp;
        Click("Sword");
        Assert.Equal(hp, enemy.hp);
        Assert.Equal("Mr. Bagginton absolutely failed at the one job he was supposed to do", SetupHeader.gameTell.text);
        Engine.Run(3.1f);
        // The failure lasts one turn only; the next Sword hits again.
        Turn("Sword");
        Assert.True(enemy.hp < hp);
    }

    [Theory]
    [InlineData("Roar", 15)]
    [InlineData("Scream", 15)]
    [InlineData("Stun", 15)]
    [InlineData("Slap", 10)]
    public void RoarScreamAndStunMakeTheNextHitStronger(string attackName, float nextHit)
    {
        // At base 1 the first enemy hit takes 10. After Roar, Scream or Stun the next slap takes
        // 15, otherwise 10, so with a boost hp ends at 100 - 10 - 15 = 75.
        Fight(attackName, 1);
        Turn("Ram");
        enemy.enemyAttacks = new[] { new EnemyAttacks { attackName = "Slap", baseDamage = 1 } };
        Turn("Ram");
        Assert.Equal(100 - 10 - nextHit, player.hp, 3);
        // The boost is not stored in enemy.dmg.
        Assert.Equal(10, enemy.dmg, 3);
    }

    [Fact]
    public void WinningGivesACoinFiveHpAndTheOverworld()
    {
        Fight("Slap", 1);
        // A win adds 5 hp (50 becomes 55) and one coin.
        player.hp = 50;
        enemy.hp = 1;
        Click("Sword");
        Assert.NotNull(Named<Image>("Coin"));
        Assert.Equal((55f, 1), (Game.playerHP, Shoppingspree.coinIndex));
        Engine.Run(4.2f);
        Assert.StartsWith("== Overworld\nHp: 55 / 100", Screen);
    }

    [Fact]
    public void LosingOpensGameOver()
    {
        // Base 100 times the enemy's damage of 10 is more than the player's 100 hp, so the first
        // reply ends the game.
        Fight("Slap", 100);
        Click("Sword");
        Engine.Run(4.2f);
        Assert.StartsWith("== GameOver", Screen);
    }

    [Fact]
    public void BeatingTheBossSavesTheNextLevelAndLaysOutANewMap()
    {
        Game.levelIndex = 3;
        Game.worldIndex = 2;
        NewGame();
        Enter(Game.bossTilePos);
        Engine.Run(2.5f);
        var boss = Find<ArenaController>().boss;
        enemy = Find<Enemy>();
        // A boss takes its entry's hp times 2.5 and its damage times 1.1.
        Assert.Equal((boss.enemyName, boss.enemyHp * 2.5f, boss.enemyDmg * 1.1f), (enemy.enemyName, enemy.maxHp, enemy.dmg));

        enemy.hp = 1;
        Click("Sword");
        Engine.Run(6);
        // The boss win raises the level and saves it to slot 0, the slot this new game took. The
        // new map has 13 columns of 4 tiles, minus the boss tile, giving 51, and the player is
        // back at the start.
        Assert.StartsWith("== Overworld\nHp: 100 / 100\nDamage: 10\nLevel: 4\nWorld: 2", Screen);
        Assert.Equal(4, SaveSystem.LoadPlayer(0).level);
        Assert.Equal(13 * 4 - 1, Object.FindObjectsOfType<InteractiveTile>().Length);
        Assert.Equal(new Vector3(1.5f, 1.5f, 0), Find<OverworldPlayer>().transform.position);
    }

    [Theory]
    [InlineData(4, 1, 5, 1)]
    [InlineData(10, 3, 1, 4)]
    public void NextLevelRollsOverIntoTheNextWorldAfterTen(int level, int world, int nextLevel, int nextWorld)
    {
        Game.levelIndex = level;
        Game.worldIndex = world;
        // A boss win with its tile set makes the next overworld load advance the level. After
        // level 10 the world goes up and the level returns to 1, and the result is saved to the
        // slot in saveLocation.
        Game.isBoss = Game.bossTileIsSet = true;
        Game.saveLocation = 2;
        Game.LoadThatScene(0);
        Engine.Run(2.5f);
        Assert.Equal((nextLevel, nextWorld), (Game.levelIndex, Game.worldIndex));
        Assert.Equal(nextLevel, SaveSystem.LoadPlayer(2).level);
    }

    [Fact]
    public void LastBossOfWorldTenOpensVictory()
    {
        // Beating the boss of world 10's tenth level leads to Victory instead.
        Game.levelIndex = Game.worldIndex = 10;
        NewGame();
        Enter(Game.bossTilePos);
        Engine.Run(2.5f);
        Find<Enemy>().hp = 1;
        Click("Sword");
        Engine.Run(4.2f);
        Assert.StartsWith("== Victory", Screen);
    }
}
