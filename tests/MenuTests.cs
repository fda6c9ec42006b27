/*
 * Drives the main menu, load menu and loading screen by clicking buttons and reading the screen.
 * SaveSystem writes the save slots into each test's own folder.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void NewGameGoesThroughTheLoadingScreenToTheOverworld()
    {
        Click("NewGame");
        // One frame in, the loading screen already shows 100%. It stays up until some point
        // between 1.7 s and 2.1 s.
        Engine.Frame();
        Assert.Contains("SceneName: Loading Overworld...\nSceneDescription: Walk the tiles and find the boss.\nPercentage: 100%", Screen);
        Engine.Run(1.7f);
        Assert.StartsWith("== Loading", Screen);
        Engine.Run(0.4f);
        Assert.Equal("== Overworld\nHp: 100 / 100\nDamage: 10\nLevel: 1\nWorld: 1\n", Screen);
    }

    [Fact]
    public void NewGameTakesTheFirstFreeSlotElseOffersToOverrideOne()
    {
        // With slots 0 and 2 taken, a new game takes slot 1. Once all three are taken, the menu
        // offers Slot1 to Slot3, and Slot3 overwrites slot index 2.
        SaveSystem.SavePlayer(0);
        SaveSystem.SavePlayer(2);
        Click("NewGame");
        Assert.Equal(1, Game.saveLocation);

        SaveSystem.SavePlayer(1);
        // Reboots to the main menu so that NewGame can be clicked again.
        Engine.Boot(BuildSettings.scenes);
        Click("NewGame");
        Assert.Equal("== MainMenu\n[Slot1]\n[Slot2]\n[Slot3]\n", Screen);
        Click("Slot3");
        Assert.Equal(2, Game.saveLocation);
        Assert.StartsWith("== Loading", Screen);
    }

    [Fact]
    public void LoadGameOpensTheSlotsLevelAndAnEmptySlotStaysInTheMenu()
    {
        Game.levelIndex = 3;
        Game.worldIndex = 2;
        Game.playerHP = 40;
        Game.playerMaxHP = 120;
        SaveSystem.SavePlayer(1);
        Engine.Boot(BuildSettings.scenes);
        Click("LoadGame");
        // Save1 reads slot 0, which is empty: it logs a message, throws nothing and stays in the
        // load menu. Save2 reads slot 1.
        Click("Save1");
        Assert.Contains("Couldn't find save", console.ToString());
        Assert.DoesNotContain("Exception", console.ToString());
        Assert.StartsWith("== LoadMenu", Screen);

        Click("Save2");
        Engine.Run(3);
        Assert.Equal("== Overworld\nHp: 40 / 120\nDamage: 10\nLevel: 3\nWorld: 2\n", Screen);
        Assert.Equal(1, Game.saveLocation);
    }

    [Fact]
    public void QuitEndsTheRun()
    {
        Click("Quit");
        Assert.True(Engine.quit);
    }

    [Theory]
    [InlineData(0, "Overworld")]
    [InlineData(1, "ItemRoom")]
    [InlineData(2, "Battle")]
    [InlineData(3, "MainMenu")]
    [InlineData(4, "Victory")]
    [InlineData(5, "GameOver")]
    [InlineData(6, "Shop")]
    public void LoadingScreenOpensTheSceneOfGetScene(int getScene, string scene)
    {
        // getScene numbers differ from build indexes; for example, 3 opens MainMenu and 6 opens
        // Shop.
        Game.LoadThatScene(getScene);
        Engine.Run(2.5f);
        Assert.StartsWith("== " + scene + "\n", Screen);
    }
}
