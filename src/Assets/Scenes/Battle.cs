// Build 5: the battle, with the player's attacks, the enemies and the boss as data assets.
using UnityEngine;
using UnityEngine.UI;
using static SceneBuilder;

public static class Battle
{
    /// <summary>
    /// Order matters in this method: the enemy comes before the player, whose fields point to it,
    /// and the player comes before the arena controller, which also points back to the player.
    /// Every value in a field list is written before any Awake runs, because the engine wakes the
    /// scene only after this method returns.
    /// </summary>
    public static void Build()
    {
        var background = Make("Background").Add<SpriteRenderer>(("sprite", Placeholder("arena")));
        var enemyObject = Make("Enemy");
        var enemyRenderer = enemyObject.Add<SpriteRenderer>();
        var enemy = enemyObject.Add<Enemy>();
        var playerObject = Make("Player");
        // Each PlayerAttack call passes name, type, base damage, crit chance and crit damage in
        // that order, so the Sword gets type "Scissors", base 1.2, crit chance 20 and crit damage
        // 1.5. The fireball and sword effect objects start inactive.
        var player = playerObject.Add<BattlePlayer>(
            ("attacks", new[] { PlayerAttack("Fireball", "Paper", 1, 10, 2), PlayerAttack("Sword", "Scissors", 1.2f, 20, 1.5f), PlayerAttack("Ram", "Stone", 1.5f, 5, 2) }),
            ("enemy", enemy), ("fireball", Make("FireballEffect", null, false)), ("sword", Make("SwordEffect", null, false)));
        playerObject.Add<Animator>();

        var header = Make("Header");
        // The three texts are children of Header, so they are hidden or shown with it and later
        // gain its backgrounds from the colour changer.
        var setupHeader = header.Add<SetupHeader>(("player", player), ("enemy", enemy),
            ("playerHp", MakeText("Hp", header)), ("playerDmg", MakeText("Damage", header)), ("gameTellText", MakeText("GameTell", header)));
        // The popups are root objects made inactive, so they stay off the screen until something
        // activates them; the fields take their GameObjects, not their Text components.
        var hits = Make("Hits").Add<Hits>(
            ("playerHitText", MakeText("PlayerHit", null, false).gameObject), ("playerInfectText", MakeText("PlayerInfect", null, false).gameObject),
            ("enemyHitText", MakeText("EnemyHit", null, false).gameObject));
        var playerAttacks = Make("PlayerAttacks");
        // The arena controller is set straight on the player instead of through the field list,
        // because the controller can only be made once the player exists. Each EnemyData call
        // passes name, type, hp, damage and then any number of attacks; the boss has three attacks
        // and the others have two. The health bar starts full at 1.
        player.arenaController = Make("ArenaController").Add<ArenaController>(
            ("setupHeader", setupHeader), ("healthBar", Make("HealthBar").Add<Slider>(("value", 1f))), ("player", player), ("enemy", enemy),
            ("healthbarDecreaseSpeed", 2f), ("playerAttacks", playerAttacks), ("hits", hits), ("coin", Make("Coin", null, false).Add<Image>(("sprite", Placeholder("coin"))).gameObject),
            ("enemyInfos", new[]
            {
                EnemyData("Paper Golem", "Paper", 60, 6, Attack("Slap", 1), Attack("Scream", 0.5f)),
                EnemyData("Rock Troll", "Rock", 80, 8, Attack("Punch", 1), Attack("Roar", 0.5f)),
                EnemyData("Scissor Bat", "Scissors", 40, 6, Attack("Bite", 1), Attack("Dodge", 0)),
            }),
            ("boss", EnemyData("Rat King", "Rock", 160, 8, Attack("Claw", 1), Attack("Infect", 0.5f), Attack("Stun", 0.5f))));

        // The three attack buttons are made here as children of PlayerAttacks. Each click calls
        // the player's matching method, and each button's Image goes to the colour changer as a
        // background, along with the arena sprite and the enemy renderer.
        Make("BattleColor").Add<ChangeBattleColor>(
            ("header", header.Add<Image>()), ("dmgBackground", MakeImage("DamageBackground", header)), ("hpBackground", MakeImage("HpBackground", header)),
            ("playerAttacksBackground", playerAttacks.Add<Image>()), ("fireballBackground", MakeButton("FireBall", playerAttacks, player.FireBall).GetComponent<Image>()),
            ("swordBackground", MakeButton("Sword", playerAttacks, player.Sword).GetComponent<Image>()),
            ("ramBackground", MakeButton("Ram", playerAttacks, player.Ram).GetComponent<Image>()), ("background", background), ("enemy", enemyRenderer));
    }

    /// <summary>
    /// The arguments map one to one onto the PlayerAttacks fields.
    /// </summary>
    private static PlayerAttacks PlayerAttack(string attackName, string attackType, float baseDamage, int critChance, float critDamage)
    {
        return new PlayerAttacks { attackName = attackName, attackType = attackType, baseDamage = baseDamage, critChance = critChance, critDamage = critDamage };
    }

    /// <summary>
    /// The sprite is a placeholder named after the enemy, so a "look" prints the enemy's name.
    /// </summary>
    private static EnemyInfo EnemyData(string enemyName, string enemyType, int enemyHp, int enemyDmg, params EnemyAttacks[] attacks)
    {
        return new EnemyInfo { enemyName = enemyName, enemyType = enemyType, enemyHp = enemyHp, enemyDmg = enemyDmg, enemySprite = Placeholder(enemyName), attacks = attacks };
    }

    /// <summary>
    /// Gives one enemy attack its name and base damage.
    /// </summary>
    private static EnemyAttacks Attack(string attackName, float baseDamage)
    {
        return new EnemyAttacks { attackName = attackName, baseDamage = baseDamage };
    }
}
