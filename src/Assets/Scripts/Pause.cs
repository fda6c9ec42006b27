/*
 * Toggles the pause menu with Escape, freezing scaled time and setting the static isPaused flag
 * that other scripts check.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Pause : MonoBehaviour
{
    [SerializeField] private GameObject pauseMenu;

    public static bool isPaused;

    private void Update()
    {
      if(Input.GetKeyDown(KeyCode.Escape))
        {
            if(isPaused)
            {
             Resume();
            } 
            else 
            { 
                PauseGame();
            }
        }   
    }
    public void Resume ()
    {
        pauseMenu.SetActive(false);
        Time.timeScale = 1f;
        isPaused = false;
    }

    private void PauseGame ()
    {
        pauseMenu.SetActive(true);
        Time.timeScale = 0f;
        isPaused = true;
    }

    public void ReturnHome()
    {
        // Resuming first restores time scale 1 before the start screen loads.
        Resume();
        StartAgain.LoadStartScreen();
    }
}
