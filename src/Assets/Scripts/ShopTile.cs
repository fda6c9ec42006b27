/*
 * Colors the shop tile to match the overworld tile color and loads scene 6 when something enters
 * it.
 */
using UnityEngine;

public class ShopTile : MonoBehaviour
{
    private Color originalColor;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        GetComponent<BoxCollider2D>().enabled = false;
        // Stopping the Animator before resetting the color keeps the tile at its stored color.
        GetComponent<Animator>().enabled = false;
        GetComponent<SpriteRenderer>().color = originalColor;
        Game.isBoss = false;
        Game.LoadThatScene(6);
    }

    private void Start()
    {
        GetComponent<SpriteRenderer>().color = ChangeOverworldColor.tileColor;
        originalColor = ChangeOverworldColor.tileColor;
    }
}
