using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game as the host does, with a save folder and a console of its own, and the scripts'
// static state as a fresh run has it.
public abstract class Play : IDisposable
{
    protected readonly StringWriter console = new StringWriter();
    /// <summary>
    /// Kept to restore in Dispose.
    /// </summary>
    private readonly TextWriter standardOut = Console.Out;

    protected Play()
    {
        // A fresh temp folder per test, so saves never carry over between tests; it is deleted in
        // Dispose.
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        Console.SetOut(console);
        // These statics outlive a scene load and a test, so each is reset to what a fresh run has;
        // because tests share them, parallel runs are off.
        Game.setupIsDone = Game.bossTileIsSet = Game.isBoss = false;
        Game.overworldPlayerPos = new Vector3(1.5f, 1.5f, 0);
        OverworldPlayer.shopTileIsSet = Pause.isPaused = false;
        Shoppingspree.coinIndex = 0;
        BattlePlayer.playerCanAttack = true;
        Engine.Boot(BuildSettings.scenes);
    }

    public void Dispose()
    {
        Console.SetOut(standardOut);
        Directory.Delete(Application.persistentDataPath, true);
    }

    protected static string Screen => Engine.Screen(false);

    /// <summary>
    /// First throws when none exists, failing the test.
    /// </summary>
    protected static T Find<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectsOfType<T>().First();

    protected static void Click(string button)
    {
        // Fails with the button's name when it cannot be clicked; the frame lets the click take
        // effect.
        Assert.True(Engine.Click(button), button);
        Engine.Frame();
    }

    protected static void Keys(string keys)
    {
        foreach (var key in keys)
        {
            // Each character is a KeyCode name; one frame per key makes each press one step.
            Engine.Press(Enum.Parse<KeyCode>(key.ToString()));
            Engine.Frame();
        }
    }

    // From the main menu, through the loading screen, to the overworld with all its tiles laid out.
    protected static void NewGame()
    {
        Click("NewGame");
        Engine.Run(4);
    }

    /// <summary>
    /// Null when absent; throws if two objects share the name.
    /// </summary>
    protected static T Named<T>(string name) where T : Component => UnityEngine.Object.FindObjectsOfType<T>().SingleOrDefault(found => found.gameObject.name == name);

    // A new game, and a step onto the first tile with chances that make it open the item room or a battle.
    protected static void Step(float itemroomChance, float battleChance)
    {
        Game.itemroomRNG = itemroomChance;
        Game.battleRNG = battleChance;
        NewGame();
        Enter(new Vector3(8, 0, 0));
        // 2.5 s covers the loading screen into the tile's scene.
        Engine.Run(2.5f);
    }

    // From the free row at y = 1.5: along it to the free column left of the tile, up or down to its row, onto it.
    protected static void Enter(Vector3 tile)
    {
        // Tiles sit on whole numbers and the player half-way between. From (1.5, 1.5) to the tile
        // at (8, 0) this gives 5 steps right, 1 down, then right onto it.
        float x = tile.x - 1.5f - Game.overworldPlayerPos.x, y = tile.y + 0.5f - Game.overworldPlayerPos.y;
        Keys(new string(x > 0 ? 'D' : 'A', (int)Math.Abs(x)) + new string(y > 0 ? 'W' : 'S', (int)Math.Abs(y)) + "D");
    }
}
