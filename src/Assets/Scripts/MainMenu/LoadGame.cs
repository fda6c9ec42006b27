/*
 * Loads one of three save slots into Game and then requests scene entry 0.
 */
using UnityEngine;

public class LoadGame : MonoBehaviour
{

    public void LoadGame1()
    {
        LoadTheGame(0);
    }
    public void LoadGame2()
    {
        LoadTheGame(1);
    }
    public void LoadGame3()
    {
        LoadTheGame(2);
    }

    public static void LoadTheGame(int saveSlot)
    {
        PlayerSave playerSave = SaveSystem.LoadPlayer(saveSlot);
        // If the slot has no save, Game is left unchanged and the current scene stays.
        if(playerSave == null)
        {
            return;
        }
        Game.levelIndex = playerSave.level;
        Game.worldIndex = playerSave.world;
        Game.playerMaxHP = playerSave.maxHp;
        Game.playerHP = playerSave.hp;
        Game.playerDMG = playerSave.dmg;
        Game.playerRES = playerSave.res;
        // The slot is remembered so later saves and reloads use the same one.
        Game.saveLocation = saveSlot;
        Game.LoadThatScene(0);
    }
}
