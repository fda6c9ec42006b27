/*
 * Drives the loading scene. It starts an async load of the target named by Game.getScene and shows
 * its name, description and progress. It holds activation until WaitForSceneLoad has made any
 * level changes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadTargetScene : MonoBehaviour
{
    [SerializeField]
    private SceneInfo[] sceneInfo;
    [SerializeField]
    private Text sceneName;
    [SerializeField]
    private Text sceneDescription;
    [SerializeField]
    private Text percentage;
    [SerializeField]
    private Slider slider;

    private AsyncOperation operation;

    void Start()
    {
        StartCoroutine(AsyncSceneLoad());
        sceneName.text = "Loading " + sceneInfo[Game.getScene].sceneName + "...";
        sceneDescription.text = sceneInfo[Game.getScene].sceneDescription;
    }
    
    IEnumerator AsyncSceneLoad()
    {
        operation = SceneManager.LoadSceneAsync(sceneInfo[Game.getScene].relatedSceneIndex);
        // While activation is held back, Unity stops the reported progress at 0.9, so progress is
        // divided by 0.9 to reach 100%.
        operation.allowSceneActivation = false;
        StartCoroutine(WaitForSceneLoad());
        while(!operation.isDone)
        {

            float progress = Mathf.Clamp01(operation.progress / 0.9f);
            slider.value = progress;
            percentage.text = (progress * 100f).ToString() + "%";
            yield return null;
        }
    }

    IEnumerator WaitForSceneLoad()
    {
        if(Game.waitBeforeSceneLoad)
            yield return new WaitForSeconds(2f);

        // When entry 0 loads with a boss tile already placed, isBoss means the level advances;
        // otherwise the kept interactive tiles are shown again.
        if(Game.getScene == 0 && Game.bossTileIsSet)
        {
            if (Game.isBoss)
            {
                LoadNextLevel();
            }
            else
            {
                Game.interactiveTileParent.SetActive(true);
            }
        }
        operation.allowSceneActivation = true;
    }

    private void LoadNextLevel()
    {
        // Level 10 rolls over to level 1 of the next world. The save is written after this change,
        // and the tile flags and player position are reset so the boss tile is placed again.
        if(Game.levelIndex == 10)
        {
            Game.levelIndex = 1;
            Game.worldIndex += 1;
        }
        else
        {
            Game.levelIndex += 1;
        }
        SaveSystem.SavePlayer(Game.saveLocation);
        Game.bossTileIsSet = false;
        Game.setupIsDone = false;
        OverworldPlayer.shopTileIsSet = false;
        Destroy(Game.interactiveTileParent);
        Game.overworldPlayerPos.x = 1.5f;
        Game.overworldPlayerPos.y = 1.5f;
    }
}
