// Build 2: the loading screen, with the SceneInfo assets in Game.getScene's order.
using UnityEngine.UI;
using static SceneBuilder;

public static class Loading
{
    public static void Build()
    {
        // An entry's place in the array is not its build index. Place 0 leads to build 3, place 3
        // leads back to build 0, and place 6 is the shop, build 6. Reordering the entries changes
        // which scene each place leads to.
        Make("Loading").Add<LoadTargetScene>(
            ("sceneInfo", new[]
            {
                Info(3, "Overworld", "Walk the tiles and find the boss."),
                Info(4, "Item Room", "Open the chest and draw a card."),
                Info(5, "Battle", "Fight for your life."),
                Info(0, "Main Menu", "Back to the start."),
                Info(7, "Victory", "The last boss is beaten."),
                Info(8, "Game Over", "Mr. Bagginton has fallen."),
                Info(6, "Shop", "Spend your coins on cards."),
            }),
            ("sceneName", MakeText("SceneName")), ("sceneDescription", MakeText("SceneDescription")),
            ("percentage", MakeText("Percentage")), ("slider", Make("Slider").Add<Slider>()));
    }

    /// <summary>
    /// Fills one SceneInfo with the build index it leads to and the name and description the screen
    /// shows.
    /// </summary>
    private static SceneInfo Info(int relatedSceneIndex, string sceneName, string sceneDescription)
    {
        return new SceneInfo { relatedSceneIndex = relatedSceneIndex, sceneName = sceneName, sceneDescription = sceneDescription };
    }
}
