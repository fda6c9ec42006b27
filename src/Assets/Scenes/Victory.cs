// Build 7: the victory screen, whose StartAgain returns to the main menu.
using System;
using UnityEngine.UI;
using static SceneBuilder;

public static class Victory
{
    public static void Build()
    {
        EndScreen(false);
    }

    // Also the game-over screen, where StartAgain plays the level again.
    public static void EndScreen(bool reloadLevel)
    {
        var screen = Make("EndScreen");
        var startAgain = screen.Add<StartAgain>();
        var startAgainButton = MakeButton("StartAgain", screen, reloadLevel ? startAgain.ReloadLevel : (Action)startAgain.ToStartScreen);
        var quitButton = MakeButton("Quit", screen, screen.Add<QuitGame>().Quit);
        screen.Add<ChangeEndScreenColor>(("background", screen.Add<Image>()), ("startAgainButton", startAgainButton.GetComponent<Image>()),
            ("quitGameButton", quitButton.GetComponent<Image>()), ("speed", 0.5f));
    }
}
