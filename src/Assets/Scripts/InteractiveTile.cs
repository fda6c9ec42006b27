/*
 * Runs each overworld map tile: on spawn it randomly becomes an item room or a normal tile, picks
 * the matching sprite and tints itself darker as the world and level numbers rise. When something
 * enters its trigger, it loads scene 1 for an item room, or loads scene 2 only if a random battle
 * roll succeeds. Each frame it removes itself if the shop tile now occupies its position.
 */
using UnityEngine;

public class InteractiveTile : MonoBehaviour
{
    [SerializeField] private Sprite[] sprite;
    private bool isItemRoom;

    private void Start()
    {
        if(transform.position == Game.bossTilePos)
        {
            Destroy(gameObject);
        }
        // Random.Range with ints excludes the upper bound, so the roll is 0..99; with itemroomRNG
        // 10, the eleven values 0..10 give an item room.
        int randomNumber = Random.Range(0,100);
        if(randomNumber <= Game.itemroomRNG)
        {
            GetComponent<SpriteRenderer>().sprite = sprite[1];
            isItemRoom = true;
        }
        else
        {
            GetComponent<SpriteRenderer>().sprite = sprite[0];
            isItemRoom = false;
        }
        // Each world step takes 0.05 from all three channels, and each level step takes 0.05 more
        // from green and blue. For world 2, level 3 this gives (0.95, 0.85, 0.85).
        var tint = new Color(
            1 - ((Game.worldIndex-1) * 0.05f),
            1 - ((Game.levelIndex-1) * 0.05f)-((Game.worldIndex-1)*0.05f),
            1 - ((Game.levelIndex-1) * 0.05f) - ((Game.worldIndex-1)*0.05f),
            1
            );
        GetComponent<SpriteRenderer>().color = tint;
    }
 
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Turning the collider off first keeps the tile from firing again, even when no scene
        // loads.
        GetComponent<BoxCollider2D>().enabled = false;
        if(isItemRoom)
        {
            Game.isBoss = false;
            Game.LoadThatScene(1);
        }
        else
        {
            if(Random.Range(0,100) <= Game.battleRNG)
            {
                Game.isBoss = false;
                Game.LoadThatScene(2);
            }
        }
    }

    private void Update()
    {
        if(OverworldPlayer.shopTileIsSet && transform.position == OverworldPlayer.shopTilePosition)
        {
            Destroy(gameObject);
        }
    }
}
