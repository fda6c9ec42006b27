/*
 * Writes the player's HP and damage into the battle header and makes the game tell text reachable
 * through a static field.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetupHeader : MonoBehaviour
{
    public BattlePlayer player;
    public Enemy enemy;

    public Text playerHp;
    public Text playerDmg;

    public static Text gameTell;
    public Text gameTellText;

    private void Start()
    {
        ChangeHp();
        playerDmg.text = Mathf.Round(player.dmg).ToString();
        // ChangeGameTell uses this static copy, so it works only after this Start has run.
        gameTell = gameTellText;
    }

    public void ChangeHp()
    {
        playerHp.text = ((int)player.hp).ToString() + " / " + ((int)player.maxHp).ToString();
    }

    public static void ChangeGameTell(string theText)
    {
        gameTell.text = theText;
    }
}
