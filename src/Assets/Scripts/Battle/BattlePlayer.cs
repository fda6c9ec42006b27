/*
 * Holds the player's battle stats, loaded from Game on wake, and turns each of the three attack
 * buttons into an animation plus a damage calculation against the Enemy. Whether an attack lands
 * or fails, it updates the game tell text and hands the turn back through
 * ArenaController.NextTurn.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BattlePlayer : MonoBehaviour
{
    public float maxHp;
    public float hp;
    public float dmg;

    /// <summary>
    /// FireBall, Sword and Ram use indexes 0, 1 and 2, so the order of this array decides which
    /// data each button uses.
    /// </summary>
    public PlayerAttacks[] attacks;
    public ArenaController arenaController;
    public Enemy enemy;

    /// <summary>
    /// It is static so ArenaController can cancel the player's next attack; one failed attack in
    /// DealDamage sets it back to true.
    /// </summary>
    public static bool playerCanAttack = true;

    [SerializeField]
    private GameObject fireball;
    [SerializeField]
    private GameObject sword;

    public float elementalMod;

    private float elementalDmg;

    private Animator ramAnimation;

    private void Awake()
    {
        maxHp = Game.playerMaxHP;
        hp = Game.playerHP;
        dmg = Game.playerDMG;
        elementalMod = Game.elementalModMultiplier;
        ramAnimation = GetComponent<Animator>();
    }

    public void FireBall()
    {
        StartCoroutine(Animation(fireball));
        DealDamage(0);
    }
    public void Sword()
    {
        StartCoroutine(Animation(sword));
        DealDamage(1);
    }
    public void Ram()
    {
        ramAnimation.Play("New State");
        DealDamage(2);
    }

    IEnumerator Animation(GameObject needToActivate)
    {
        needToActivate.SetActive(true);
        yield return new WaitForSeconds(1f);
        needToActivate.SetActive(false);
    }

    void DealDamage(int whichAttack)
    {
        string gameTellText;
        if(playerCanAttack)
        {
            gameTellText = "Mr. Bagginton used " + attacks[whichAttack].attackName;
            // Type matches are exact string comparisons, and any pair other than these three
            // leaves the multiplier at 1.
            if(attacks[whichAttack].attackType == "Scissors" && enemy.type == "Paper")
            {
                elementalDmg = elementalMod;
                gameTellText += ", it was very effective!";
            }
            else if (attacks[whichAttack].attackType == "Paper" && enemy.type == "Rock")
            {
                elementalDmg = elementalMod;
                gameTellText += ", it was very effective!";
            }
            else if (attacks[whichAttack].attackType == "Stone" && enemy.type == "Scissors")
            {
                elementalDmg = elementalMod;
                gameTellText += ", it was very effective!";
            }
            else
            {
                elementalDmg = 1;
            }

            float dmgDealt;
            // Random.Range(0, 100) returns 0 to 99, so critChance works as a percent: 25 gives a
            // 25% chance.
            if (Random.Range(0, 100) < attacks[whichAttack].critChance)
            {
                // With dmg 10, elementalMod 2, baseDamage 1.5 and critDamage 2, the hit deals 60;
                // without the crit it deals 30.
                dmgDealt = (dmg * elementalDmg) * attacks[whichAttack].baseDamage * attacks[whichAttack].critDamage;
                enemy.hp -= dmgDealt;
                gameTellText += "\nIt was a critical hit!";
            }
            else
            {
                dmgDealt = (dmg * elementalDmg) * attacks[whichAttack].baseDamage;
                enemy.hp -= dmgDealt;
            }

            arenaController.hits.ChangeEnemyHitText((int)dmgDealt);
            elementalDmg = 1;
        }
        else
        {
            gameTellText = "Mr. Bagginton absolutely failed at the one job he was supposed to do";
            playerCanAttack = true;
        }
        ChangeGameTell(gameTellText);
        arenaController.NextTurn();

    }

    public void ChangeGameTell(string theText)
    {
        SetupHeader.ChangeGameTell(theText);
    }

}
