/*
 * Fills the overworld header texts once with current HP, damage, level and world.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetupOverworldHeader : MonoBehaviour
{
    public Text hpText;
    public Text DmgText;
    public Text lvlText;
    public Text worldText;
    
    private void Start()
    {
        // The int cast truncates, so 37.8 HP shows as 37, while damage is rounded.
        hpText.text = ((int)Game.playerHP).ToString() + " / " + ((int)Game.playerMaxHP).ToString();
        DmgText.text = Mathf.Round(Game.playerDMG).ToString();
        lvlText.text = Game.levelIndex.ToString();
        worldText.text = Game.worldIndex.ToString();
    }
    

    private void Update()
    {
    }
}
