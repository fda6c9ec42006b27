/*
 * Holds the current enemy's stats and shows its sprite. ArenaController fills it from an EnemyInfo
 * in Awake, before this Start applies the sprite.
 */
using UnityEngine;

public class Enemy : MonoBehaviour
{
    public float maxHp;
    public float hp;
    public float dmg;
    public string type;
    public Sprite sprite;
    public EnemyAttacks[] enemyAttacks;
    public string enemyName;


    private void Start()
    {
        GetComponent<SpriteRenderer>().sprite = sprite;
    }

    public void InitialiseStats(EnemyInfo enemyInfo)
    {
        // At world 1 the world term is zero, so enemyHp 10 at level 2 with level scaling 1 gives
        // 20 times the base health multiplier.
        maxHp = Game.enemyBaseHealthMultiplier * (enemyInfo.enemyHp * Game.levelIndex * Game.enemyLevelHealthScaling + Game.enemyWorldHealthScaling * enemyInfo.enemyHp * (Game.worldIndex - 1f));
        hp = maxHp;
        // playerRES divides enemy damage, so doubling resistance halves every hit.
        dmg = Game.enemyBaseDamageMultiplier / Game.playerRES * (enemyInfo.enemyDmg + enemyInfo.enemyDmg * Game.enemyWorldDamageScaling * (Game.worldIndex - 1f));
        type = enemyInfo.enemyType;
        sprite = enemyInfo.enemySprite;
        enemyAttacks = enemyInfo.attacks;
        enemyName = enemyInfo.enemyName;
    }

}
