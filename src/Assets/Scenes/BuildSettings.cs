// The build list: build index -> the code that makes that scene. The scripts fix 0 (MainMenu), 1 (LoadMenu) and 2 (Loading).
using System;

public static class BuildSettings
{
    public static readonly Action[] scenes = { MainMenu.Build, LoadMenu.Build, Loading.Build, Overworld.Build, ItemRoom.Build, Battle.Build, Shop.Build, Victory.Build,
        GameOver.Build };
}
