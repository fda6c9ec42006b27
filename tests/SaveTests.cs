/*
 * Saves Game's static stats to a slot file under the persistent data path and reads them back.
 * Also checks an empty slot.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class SaveTests : Play
{
    [Fact]
    public void SavedGameLoadsBackFromItsSlot()
    {
        Game.levelIndex = 4;
        Game.worldIndex = 2;
        Game.playerMaxHP = 120;
        Game.playerHP = 75.5f;
        Game.playerDMG = 14;
        Game.playerRES = 1.2f;
        SaveSystem.SavePlayer(1);
        // The statics are overwritten before loading, so the asserted values have to come from the
        // file.
        Game.levelIndex = Game.worldIndex = 1;
        Game.playerMaxHP = Game.playerHP = Game.playerDMG = Game.playerRES = 0;

        Assert.True(File.Exists(Application.persistentDataPath + "/Saved_Game1.sav"));
        var save = SaveSystem.LoadPlayer(1);
        Assert.Equal((4, 2, 120f, 75.5f, 14f, 1.2f), (save.level, save.world, save.maxHp, save.hp, save.dmg, save.res));
    }

    [Fact]
    public void EmptySlotLogsAndGivesNull()
    {
        // Slot 2 was never written in this test's fresh folder.
        Assert.Null(SaveSystem.LoadPlayer(2));
        Assert.Contains("Couldn't find save", console.ToString());
    }
}
