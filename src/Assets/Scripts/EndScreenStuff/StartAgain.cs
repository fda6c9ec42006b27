/*
 * Resets the run flags shared in Game, then either goes back to the start screen or restarts the
 * current level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartAgain : MonoBehaviour
{
    public static void LoadStartScreen()
    {
        Game.isBoss = false;
        Game.overworldPlayerPos = new Vector3(1.5f, 1.5f, 0);
        Game.bossTileIsSet = false;
        Game.setupIsDone = false;
        OverworldPlayer.shopTileIsSet = false;
        Destroy(Game.interactiveTileParent);
        Game.LoadThatScene(3);
    }
    public void ToStartScreen()
    {
        LoadStartScreen();
    }
    public void ReloadLevel()
    {
        ResetVars();
        // At level 1 of world 1 the player stats go back to the Balancing values. Otherwise the
        // current slot's save is loaded again, and if that slot has no save, no scene is loaded.
        if (Game.levelIndex == 1 && Game.worldIndex == 1)
        {
            Game.ResetPlayerVars();
            Game.LoadThatScene(0);
        }
        else
        {
            LoadGame.LoadTheGame(Game.saveLocation);
        }
    }
    private void ResetVars()
    {
        Game.isBoss = false;
        OverworldPlayer.shopTileIsSet = false;
        Game.bossTileIsSet = false;
        Game.setupIsDone = false;
        Destroy(Game.interactiveTileParent);
        Game.overworldPlayerPos = new Vector3(1.5f, 1.5f, 0);
    }
}
