// Build 1: the load menu, a button for each save slot.
using static SceneBuilder;

public static class LoadMenu
{
    public static void Build()
    {
        var loadGame = Make("LoadMenu").Add<LoadGame>();
        MakeButton("Save1", null, loadGame.LoadGame1);
        MakeButton("Save2", null, loadGame.LoadGame2);
        MakeButton("Save3", null, loadGame.LoadGame3);
    }
}
