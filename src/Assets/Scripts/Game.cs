/*
 * Static state shared by all scenes: the level and world, player stats carried between battles and
 * item rooms, overworld positions and flags, and the balance values copied in by Balancing. Scene
 * changes go through LoadThatScene, which always opens build index 2 and leaves the real target in
 * getScene for LoadTargetScene to read.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Game
{
    /// <summary>
    /// An index into LoadTargetScene's SceneInfo array, not a build index.
    /// </summary>
    public static int getScene;
    public static int levelIndex;
    public static int worldIndex;
    //global player stats
    public static Vector3 bossTilePos;
    public static Vector3 overworldPlayerPos = new Vector3(1.5f, 1.5f, 0);
    public static GameObject interactiveTileParent;
    public static float playerMaxHP;
    public static float playerHP;
    public static float playerDMG;
    public static float playerRES;

    public static bool isBoss;
    public static bool bossTileIsSet = false;
    public static bool setupIsDone = false;

    public static float enemyBaseDamageMultiplier;
    public static float enemyBaseHealthMultiplier;
    public static float enemyWorldDamageScaling;
    public static float enemyLevelHealthScaling;
    public static float enemyWorldHealthScaling;

    public static float battleRNG;
    public static float itemroomRNG;

    public static float heartCardHealthRegain;
    public static float heartCardMaxHealthIncrease;
    public static float swordCardDamageIncrease;
    public static float potionCardHealthRegain;
    public static float fireCardHarm;
    public static float shieldCardResIncrease;

    public static float elementalModMultiplier;

    public static bool waitBeforeSceneLoad;

    public static float enemySelfBuff;

    public static int saveLocation;

    public static float basePlayerMaxHp;
    public static float basePlayerDmg;
    public static float basePlayerRes;

    public static void LoadThatScene(int whatScene)
    {
        // The interactive tile parent is hidden when leaving any scene except build indexes 0 and
        // 1.
        if(SceneManager.GetActiveScene().buildIndex != 0)
        {
            if(SceneManager.GetActiveScene().buildIndex != 1)
            {
                interactiveTileParent.SetActive(false);
            }
        }
        getScene = whatScene;
        SceneManager.LoadScene(2);
    }

    public static void ResetPlayerVars()
    {
        // Restores the base stats that Balancing stored, with HP refilled to the base maximum.
        playerDMG = basePlayerDmg;
        playerMaxHP = basePlayerMaxHp;
        playerHP = basePlayerMaxHp;
        playerRES = basePlayerRes;
    }
}
