/*
 * Tints the battle scene's UI and sprites darker as the level and world rise, working out four
 * colors once at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeBattleColor : MonoBehaviour
{
    public Image header;
    public Image dmgBackground;
    public Image hpBackground;
    public Image playerAttacksBackground;
    public Image fireballBackground;
    public Image swordBackground;
    public Image ramBackground;
    public SpriteRenderer background;
    public SpriteRenderer enemy;
    
    private Color headerColor;
    private Color UIBackgroundColor;
    private Color backgroundColor;
    private Color enemyColor;

    private void Start()
    {
        // Red stays at 65/255 while green and blue drop 0.05 for each level above 1, so at level 3
        // they are about 0.155.
        headerColor = new Color(65f / 255f, 65f / 255f - (Game.levelIndex - 1) * .05f, 65f / 255f - (Game.levelIndex - 1) * .05f, 1);
        // A grey that loses 1/9 for each world above 1 and turns black at world 10.
        UIBackgroundColor = new Color(1f - (Game.worldIndex - 1) * (1f / 9f), 1f - (Game.worldIndex - 1) * (1f / 9f), 1f - (Game.worldIndex - 1) * (1f / 9f), 1);
        // Red falls 0.05 per world, and green and blue fall 0.05 per level and 0.05 per world, so
        // level 10 of world 10 gives green and blue of 0.1.
        backgroundColor = new Color(1-(Game.worldIndex - 1) * .05f, 1- (Game.levelIndex - 1) * .05f - (Game.worldIndex - 1) * 0.05f, 1- (Game.levelIndex - 1) * .05f - (Game.worldIndex - 1) * 0.05f, 1);
        enemyColor = new Color(1, 1- (Game.worldIndex - 1) * .05f, 1- (Game.worldIndex - 1) * .05f, 1);

        header.color = headerColor;
        dmgBackground.color = UIBackgroundColor;
        hpBackground.color = UIBackgroundColor;
        playerAttacksBackground.color = headerColor;
        fireballBackground.color = UIBackgroundColor;
        swordBackground.color = UIBackgroundColor;
        ramBackground.color = UIBackgroundColor;
        background.color = backgroundColor;
        enemy.color = enemyColor;
    }
}
