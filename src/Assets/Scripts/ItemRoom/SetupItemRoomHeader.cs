/*
 * Refreshes the item room header every frame, so card effects on Game's HP and damage show at
 * once.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetupItemRoomHeader : MonoBehaviour
{
    public Text hpText;
    public Text dmgText;

    void Update()
    {
        hpText.text = ((int)Game.playerHP).ToString() + " / " + ((int)Game.playerMaxHP).ToString();
        dmgText.text = Mathf.Round(Game.playerDMG).ToString();
    }
}
