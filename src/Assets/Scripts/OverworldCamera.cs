/*
 * Eases the camera horizontally after the player and keeps it between 32/3 and the boss tile's x
 * minus 23/3.
 */
using UnityEngine;

public class OverworldCamera : MonoBehaviour
{
    [SerializeField] private int smoothness;

    private void Start()
    {
        transform.position = new Vector3(Mathf.Clamp(Game.overworldPlayerPos.x + 3 ,32 / 3f,Game.bossTilePos.x-(23 / 3f)), transform.position.y, transform.position.z);
    }

    private void Update() 
    {
        float startPosition = transform.position.x;
        // Closes a fraction of the gap to a point four units right of the player each frame; a
        // larger smoothness eases more slowly.
        startPosition += (Game.overworldPlayerPos.x - transform.position.x + 4) * Time.deltaTime / smoothness;
        transform.position = new Vector3(Mathf.Clamp(startPosition,32 / 3f,Game.bossTilePos.x-(23 / 3f)), transform.position.y, transform.position.z);
    }
}
