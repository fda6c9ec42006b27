/*
 * Starts a new game in the first free save slot, or shows the overwrite buttons when all three
 * slots hold files. The chosen slot goes into Game.saveLocation before scene 0 loads.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;


public class StartGame : MonoBehaviour
{
    [SerializeField] private GameObject normalButtons;
    [SerializeField] private GameObject overrideSaveButtons;

    public void StartScene()
    {
        int canWeSave = FindSaveSlot();
        switch (canWeSave)
        {
            case 3:
                ChooseOverride();
                break;

            default:
                Game.saveLocation = canWeSave;
                Game.LoadThatScene(0);
                break;
        }
    }
    public void LoadLoadScene()
    {
        // Loads build index 1 directly through SceneManager, not through Game.LoadThatScene.
        SceneManager.LoadScene(1);
    }

    private void ChooseOverride()
    {
        normalButtons.SetActive(false);
        overrideSaveButtons.SetActive(true);
    }

    public void SaveSlot1()
    {
        Game.saveLocation = 0;
        Game.LoadThatScene(0);
    }

    public void SaveSlot2()
    {
        Game.saveLocation = 1;
        Game.LoadThatScene(0);
    }

    public void SaveSlot3()
    {
        Game.saveLocation = 2;
        Game.LoadThatScene(0);
    }

    /// <summary>
    /// Returns the first slot 0..2 whose file is missing, or 3 when every slot exists. With slots 0
    /// and 1 saved, it returns 2.
    /// </summary>
    private int FindSaveSlot()
    {
        int whereToSave = 0;
        for (int i = 0; i < 3; i++)
        {
         string path = Application.persistentDataPath + "/Saved_Game"  + i + ".sav";
         if (File.Exists(path))
         {
            whereToSave = 3;
         } 
         else
         { 
             whereToSave = i;
             break;
         }
        }
        return whereToSave;
    }
}
