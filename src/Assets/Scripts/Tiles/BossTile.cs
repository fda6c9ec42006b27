/*
 * Places the boss tile once per level and starts the boss battle when the player touches it.
 */
using UnityEngine;

public class BossTile : MonoBehaviour
{
    void Awake()
    {
        if (Game.bossTileIsSet == false)
        {
            // x grows by 3 per level, so it is 44 at level 4, and y is 0, 3 or 6.
            Game.bossTilePos.x = 32 + 3 * Game.levelIndex;
            Game.bossTilePos.y = 3 * Random.Range(0, 3);
            transform.position = Game.bossTilePos;
            Game.bossTileIsSet = true;
        }
    }

    void Start()
    {
        GetComponent<SpriteRenderer>().color = ChangeOverworldColor.tileColor;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        GetComponent<BoxCollider2D>().enabled = false;
        Game.isBoss = true;
        Game.LoadThatScene(2);
    }
}
