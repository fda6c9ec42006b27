/*
 * Runs one turn-based battle. On wake it picks the boss or a random regular enemy, then trades
 * turns with BattlePlayer through NextTurn, which starts the delayed enemy attack on the enemy's
 * turn. Each frame the enemy health bar eases toward the enemy's HP fraction. After the enemy
 * dies, the player's remaining HP is written back to Game and the next scene is requested.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ArenaController : MonoBehaviour
{
    private bool playerTurn = true;
    private bool isBuffed;

    public SetupHeader setupHeader;

    public EnemyInfo[] enemyInfos;
    public EnemyInfo boss;
    public Slider healthBar;

    public BattlePlayer player;
    public Enemy enemy;

    [SerializeField]
    private float healthbarDecreaseSpeed;

    public GameObject playerAttacks;

    public Text playerHpText;
    public Text playerDmgText;

    public int infectIndex;
    public Hits hits;
    [SerializeField]
    private GameObject coin;

    private bool returning;



    private void Awake()
    {
        if(Game.isBoss)
        {
            enemy.InitialiseStats(boss);
        }
        else
        {
            int whichEnemy = Random.Range(0, enemyInfos.Length);
            enemy.InitialiseStats(enemyInfos[whichEnemy]);
        }
    }

    public void NextTurn()
    {
        // The toggle alone alternates turns; if the enemy is already dead, its turn is skipped and
        // the attack buttons stay visible.
        playerTurn = !playerTurn;
        if(playerTurn == false && enemy.hp > 0)
        {
            playerAttacks.SetActive(false);
            StartCoroutine(EnemyAttack());
        }
        else
        {
            playerAttacks.SetActive(true);
        }
    }

    IEnumerator EnemyAttack()
    {
        yield return new WaitForSeconds(1.5f);
        int whichAttack = Random.Range(0, enemy.enemyAttacks.Length);
        float dmg = enemy.dmg * enemy.enemyAttacks[whichAttack].baseDamage;
        player.hp -= dmg;
        hits.ChangePlayerHitText((int)dmg);
        if(enemy.enemyAttacks[whichAttack].attackName == "Infect")
        {
            infectIndex++;
            hits.ChangePlayerInfectText(infectIndex);
            // The third Infect removes 70% of the HP left after that hit, so 50 becomes 15, and
            // then the count starts over.
            if(infectIndex == 3)
            {
                player.hp -= player.hp * 0.7f;
                infectIndex = 0;
            }
        }
        setupHeader.ChangeHp();
        player.ChangeGameTell(enemy.enemyName + " used " + enemy.enemyAttacks[whichAttack].attackName + "!");

        yield return new WaitForSeconds(1.5f);

        if(enemy.enemyAttacks[whichAttack].attackName == "Dodge" || enemy.enemyAttacks[whichAttack].attackName == "Stun")
        {
            BattlePlayer.playerCanAttack = false;
        }

        // The previous Roar, Scream or Stun buff is removed before a new one is applied, so buffs
        // never stack and each one lasts for one following attack. With dmg 10 and enemySelfBuff
        // 1.5, a Roar makes it 15, and it drops back to 10 after the next attack.
        if(isBuffed)
        {
            enemy.dmg = enemy.dmg / Game.enemySelfBuff;
            isBuffed = false;
        }
        if (enemy.enemyAttacks[whichAttack].attackName == "Roar" || enemy.enemyAttacks[whichAttack].attackName == "Scream" || enemy.enemyAttacks[whichAttack].attackName == "Stun")
        {
            enemy.dmg = enemy.dmg * Game.enemySelfBuff;
            isBuffed = true;
        }

        NextTurn();
    }

    private void Update()
    {
        if(Mathf.RoundToInt(player.hp) <= 0)
        {
            Game.LoadThatScene(5);
        }

        UpdateEnemyHealthbar();
    }

    void UpdateEnemyHealthbar()
    {
        float val = healthBar.value;
        // Each frame the bar closes a deltaTime * speed fraction of the gap to hp / maxHp: from 1
        // toward 0.5, with speed 2 and deltaTime 0.02, it moves to 0.98.
        val -= (val - enemy.hp / enemy.maxHp) * Time.deltaTime * healthbarDecreaseSpeed;
        healthBar.value = val;

        if(enemy.hp <= 0)
        {
            // This check runs every frame after the enemy dies, and returning makes the return
            // coroutine start only once.
            if (Game.levelIndex == 10 && Game.worldIndex == 10 && Game.isBoss && returning == false)
            {
                StartCoroutine(ReturnToOverworld(4));
                returning = true;
            }
            else if (returning == false)
            {
                StartCoroutine(ReturnToOverworld(0));
                returning = true;
            }
        }
    }
    IEnumerator ReturnToOverworld(int whichScene)
    {
        Game.playerHP = Mathf.Clamp(player.hp + 5, 0, Game.playerMaxHP);
        Shoppingspree.coinIndex++;
        coin.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        Game.LoadThatScene(whichScene);
    }

}
