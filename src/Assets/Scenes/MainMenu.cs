// Build 0: the main menu, with the game's Balancing values.
using UnityEngine;
using static SceneBuilder;

public static class MainMenu
{
    public static void Build()
    {
        // Each tuple names a Balancing field exactly as declared and sets its starting value; the
        // level and world counters both start at 1. A misspelt name makes SceneBuilder.Add throw.
        Make("Balancing").Add<Balancing>(
            ("waitBeforeSceneLoad", true), ("level", 1), ("world", 1),
            ("playerBaseDamage", 10f), ("playerBaseMaxHp", 100f), ("playerBaseResistances", 1f),
            ("enemyBaseDamage", 1f), ("enemyBaseHealth", 1f), ("itemroomChance", 20f), ("battleChance", 60f),
            ("enemyWorldDamageScaling", 0.1f), ("enemyLevelHealthScaling", 0.5f), ("enemyWorldHealthScaling", 1f),
            ("heartCardHealthRegain", 20f), ("heartCardMaxHealthIncrease", 10f), ("swordCardDamageIncrease", 2f),
            ("potionCardHealthRegain", 30f), ("fireCardHarm", 20f), ("shieldCardResistanceIncrease", 10f),
            ("elementalModMultiplier", 1.5f), ("enemySelfBuff", 1.5f));
        var normalButtons = Make("NormalButtons");
        // The slot buttons begin hidden, being children of an inactive root. StartGame receives
        // both groups as fields, so it can swap which set is visible.
        var overrideSaveButtons = Make("OverrideSaveButtons", null, false);
        var menu = Make("Menu");
        var startGame = menu.Add<StartGame>(("normalButtons", normalButtons), ("overrideSaveButtons", overrideSaveButtons));
        MakeButton("NewGame", normalButtons, startGame.StartScene);
        MakeButton("LoadGame", normalButtons, startGame.LoadLoadScene);
        // QuitGame sits on the same Menu object as StartGame.
        MakeButton("Quit", normalButtons, menu.Add<QuitGame>().Quit);
        MakeButton("Slot1", overrideSaveButtons, startGame.SaveSlot1);
        MakeButton("Slot2", overrideSaveButtons, startGame.SaveSlot2);
        MakeButton("Slot3", overrideSaveButtons, startGame.SaveSlot3);
    }
}
