/*
 * Copies the tuning values set in the Unity inspector into the static Game class when this object
 * wakes, so other scripts read balance numbers from Game and not from this component. It sets the
 * player's current stats and a second, base copy of them, the starting level and world, the enemy
 * scaling factors, the room chances and the card effect sizes.
 */
using UnityEngine;

public class Balancing : MonoBehaviour
{

    public bool waitBeforeSceneLoad;

    public int level;
    public int world;

    public float playerBaseDamage;
    public float playerBaseMaxHp;
    public float playerBaseResistances;

    public float enemyBaseDamage;
    public float enemyBaseHealth;

    public float itemroomChance;
    public float battleChance;

    public float enemyWorldDamageScaling;
    public float enemyLevelHealthScaling;
    public float enemyWorldHealthScaling;

    public float heartCardHealthRegain;
    public float heartCardMaxHealthIncrease;
    public float swordCardDamageIncrease;
    public float potionCardHealthRegain;
    public float fireCardHarm;
    public float shieldCardResistanceIncrease;

    public float elementalModMultiplier;
    public float enemySelfBuff;



    private void Awake()
    {
        Game.waitBeforeSceneLoad = waitBeforeSceneLoad;

        Game.playerDMG = playerBaseDamage;
        Game.playerMaxHP = playerBaseMaxHp;
        // Current HP starts equal to max HP, so a new run begins at full health.
        Game.playerHP = playerBaseMaxHp;
        Game.playerRES = playerBaseResistances;

        // Game.ResetPlayerVars restores the current stats from these base copies, so they hold the
        // same starting values as the fields above.
        Game.basePlayerDmg = playerBaseDamage;
        Game.basePlayerMaxHp = playerBaseMaxHp;
        Game.basePlayerRes = playerBaseResistances;

        Game.levelIndex = level;
        Game.worldIndex = world;

        // Enemy.InitialiseStats multiplies these into each enemy's health and damage.
        Game.enemyBaseDamageMultiplier = enemyBaseDamage;
        Game.enemyBaseHealthMultiplier = enemyBaseHealth;

        Game.itemroomRNG = itemroomChance;
        Game.battleRNG = battleChance;

        Game.enemyWorldDamageScaling = enemyWorldDamageScaling;
        Game.enemyLevelHealthScaling = enemyLevelHealthScaling;
        Game.enemyWorldHealthScaling = enemyWorldHealthScaling;

        Game.heartCardHealthRegain = heartCardHealthRegain;
        Game.heartCardMaxHealthIncrease = heartCardMaxHealthIncrease;
        Game.swordCardDamageIncrease = swordCardDamageIncrease;
        Game.potionCardHealthRegain = potionCardHealthRegain;
        Game.fireCardHarm = fireCardHarm;
        Game.shieldCardResIncrease = shieldCardResistanceIncrease;

        Game.elementalModMultiplier = elementalModMultiplier;
        Game.enemySelfBuff = enemySelfBuff;
    }

}
