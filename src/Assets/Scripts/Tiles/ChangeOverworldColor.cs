/*
 * Tints the overworld header, number backgrounds and boss tile from the level and world, using the
 * same formulas as the battle scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeOverworldColor : MonoBehaviour
{

    public SpriteRenderer background;
    public SpriteRenderer interactiveTile;
    public SpriteRenderer bossTile;

    public Image header;
    public Image hpBackground;
    public Image dmgBackground;
    public Image worldBackground;
    public Image levelBackground;

    /// <summary>
    /// It is static so BossTile.Start can read it; it is set in Awake, so it is ready before the
    /// Start methods of objects loaded with the scene.
    /// </summary>
    public static Color tileColor;

    private Color headerColor;
    private Color numberBackgroundColor;


    void Awake()
    {
        tileColor = new Color(1 - (Game.worldIndex - 1) * .05f, 1 - (Game.levelIndex - 1) * .05f - (Game.worldIndex - 1) * 0.05f, 1 - (Game.levelIndex - 1) * .05f - (Game.worldIndex - 1) * 0.05f, 1);

        headerColor = new Color(65f / 255f, 65f / 255f - (Game.levelIndex - 1) * .05f, 65f / 255f - (Game.levelIndex - 1) * .05f, 1);
        // A grey that loses 1/9 for each world above 1, so it is black at world 10.
        numberBackgroundColor = new Color(1 - (Game.worldIndex - 1) * (1f / 9f), 1 - (Game.worldIndex - 1) * (1f / 9f), 1 - (Game.worldIndex - 1) * (1f / 9f), 1);
    }

    private void Start()
    {
        bossTile.color = tileColor;
        header.color = headerColor;
        hpBackground.color = numberBackgroundColor;
        dmgBackground.color = numberBackgroundColor;
        worldBackground.color = numberBackgroundColor;
        levelBackground.color = numberBackgroundColor;
    }
}
