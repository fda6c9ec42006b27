// Build 3: the overworld. The tiles and the shop tile are prefabs; art is blank placeholder sprites.
using UnityEngine;
using UnityEngine.UI;
using static SceneBuilder;

public static class Overworld
{
    /// <summary>
    /// The tile and shop-tile prefabs are left out of the scene. The boss tile, the player, the
    /// camera, the background, the header and an inactive pause menu are built as live objects.
    /// </summary>
    public static void Build()
    {
        var tiles = Make("Tiles");
        tiles.Add<KeepTiles>();
        // As a child of Tiles, the boss tile shares Tiles' active state, and its root is Tiles.
        var bossTile = Make("BossTile", tiles);
        var bossRenderer = bossTile.Add<SpriteRenderer>(("sprite", Placeholder("boss tile")));
        // Boxes touch when the gap between their centres, doubled, is less than the sum of their
        // sizes on both axes. Two 2×2 tiles touch below 2 units apart; a tile and the player's
        // default 1×1 box touch below 1.5. With the player at (1.5, 1.5) and a tile at (0, 0), 3 <
        // 3 fails, so they do not touch.
        bossTile.Add<BoxCollider2D>(("size", new Vector3(2, 2, 0)));
        bossTile.Add<BossTile>();

        // A prefab is not in the scene list, so it never runs or shows until it is instantiated;
        // the copies take its components.
        var interactiveTile = Engine.Prefab("InteractiveTile");
        interactiveTile.Add<SpriteRenderer>();
        interactiveTile.Add<BoxCollider2D>(("size", new Vector3(2, 2, 0)));
        // The interactive tile carries two sprites, the plain tile and the item room.
        interactiveTile.Add<InteractiveTile>(("sprite", new[] { Placeholder("tile"), Placeholder("item room") }));
        Make("SetupOverworld").Add<SetupOverworld>(("interactiveTile", interactiveTile), ("keepTiles", tiles));

        var shopTile = Engine.Prefab("ShopTile");
        shopTile.Add<SpriteRenderer>(("sprite", Placeholder("shop")));
        shopTile.Add<BoxCollider2D>(("size", new Vector3(2, 2, 0)));
        shopTile.Add<Animator>();
        shopTile.Add<ShopTile>();
        var player = Make("Player");
        // The player is placed off the grid origin, so a tile centred at (0, 0) does not touch it,
        // as traced above.
        player.transform.position = new Vector3(1.5f, 1.5f, 0);
        player.Add<SpriteRenderer>(("sprite", Placeholder("Mr. Bagginton")));
        player.Add<BoxCollider2D>();
        player.Add<OverworldPlayer>(("shopTile", shopTile));

        Make("Camera").Add<OverworldCamera>(("smoothness", 1));
        var background = Make("Background");
        background.Add<SpriteRenderer>(("sprite", Placeholder("background")));
        background.Add<BackgroundTile>();

        var header = Make("Header");
        // Field names are looked up exactly as written, including the capital in "DmgText".
        header.Add<SetupOverworldHeader>(("hpText", MakeText("Hp", header)), ("DmgText", MakeText("Damage", header)), ("lvlText", MakeText("Level", header)), ("worldText", MakeText("World", header)));
        header.Add<ChangeOverworldColor>(
            ("bossTile", bossRenderer), ("header", header.Add<Image>()),
            ("hpBackground", MakeImage("HpBackground", header)), ("dmgBackground", MakeImage("DamageBackground", header)),
            ("worldBackground", MakeImage("WorldBackground", header)), ("levelBackground", MakeImage("LevelBackground", header)));

        // The pause menu is an inactive root, so the Resume and Home buttons, as its children,
        // stay hidden and cannot be clicked until it is activated.
        var pauseMenu = Make("PauseMenu", null, false);
        var pause = Make("Pause").Add<Pause>(("pauseMenu", pauseMenu));
        MakeButton("Resume", pauseMenu, pause.Resume);
        MakeButton("Home", pauseMenu, pause.ReturnHome);
    }
}
