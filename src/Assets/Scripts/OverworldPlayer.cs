/*
 * Moves the overworld player one unit per key press and records each move in
 * Game.overworldPlayerPos, so the position survives scene reloads. It spawns the shop tile once,
 * the first time the player nears the boss tile. It publishes the shop tile's position through
 * static fields, which InteractiveTile reads to remove the tile that the shop replaces.
 */
using UnityEngine;

public class OverworldPlayer : MonoBehaviour
{
    [SerializeField] private GameObject shopTile;
    public static bool shopTileIsSet;
    public static Vector3 shopTilePosition;

    private void Start()
    {
        // Only after the first setup does the stored position apply; before that the player keeps
        // the position set in the scene.
        if(Game.setupIsDone)
        {
            transform.position = Game.overworldPlayerPos;
        }
    }

    private void Update()
    {
        // Key presses still register while time is stopped, so walking is gated on the pause flag.
        if(!Pause.isPaused) Walk();
        if(!shopTileIsSet && transform.position.x >= Game.bossTilePos.x-3) //Where to spawn Shoptiles
        {
            // Yields row heights 0, 3, 6 or 9, matching the rows in SetupOverworld. At x = 8 the
            // shop lands exactly on a first-column tile.
            var tileToSpawnAt = 3 * UnityEngine.Random.Range(0,4);
            var tile = Instantiate(shopTile, new Vector3(8,tileToSpawnAt,0), Quaternion.identity, Game.interactiveTileParent.transform);
            shopTilePosition = tile.transform.position;
            shopTileIsSet = true;
        }
    }

    private void Walk()
    {
        // Only one direction applies per frame, checked in the order W, S, A, D. Vertical moves
        // are clamped to 0.5..11.5, and horizontal moves to 0.5 up to three past the boss tile.
        if(Input.GetKeyDown(KeyCode.W))
        {
            Vector3 calcPos = transform.position;
            calcPos += new Vector3(0,1,0);
            Game.overworldPlayerPos = new Vector3(calcPos.x, Mathf.Clamp(calcPos.y,0.5f,11.5f), calcPos.z);
            transform.position = Game.overworldPlayerPos;

        }else if(Input.GetKeyDown(KeyCode.S))
        {
            Vector3 calcPos = transform.position;
            calcPos += new Vector3(0,-1,0);
            Game.overworldPlayerPos = new Vector3(calcPos.x, Mathf.Clamp(calcPos.y,0.5f,11.5f), calcPos.z);
            transform.position = Game.overworldPlayerPos;
        }else if(Input.GetKeyDown(KeyCode.A))
        {
            Vector3 calcPos = transform.position;
            calcPos += new Vector3(-1,0,0);
            Game.overworldPlayerPos = new Vector3(Mathf.Clamp(calcPos.x,0.5f,Game.bossTilePos.x+3), calcPos.y, calcPos.z);
            transform.position = Game.overworldPlayerPos;
        }else if(Input.GetKeyDown(KeyCode.D))
        {
            Vector3 calcPos = transform.position;
            calcPos += new Vector3(1,0,0);
            Game.overworldPlayerPos = new Vector3(Mathf.Clamp(calcPos.x,0.5f,Game.bossTilePos.x+3), calcPos.y, calcPos.z);
            transform.position = Game.overworldPlayerPos;
        }
    }
}
