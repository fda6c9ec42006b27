/*
 * Tests the overworld map, walking, the shop and boss tiles, and the pause menu. Key presses go
 * through Play's Keys and Enter, and the tests read positions, tile objects and Game's static
 * fields. Play's constructor clears the setup flags, so each NewGame lays out a fresh map.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class OverworldTests : Play
{
    [Fact]
    public void MapHasNinePlusLevelColumnsWithTheBossTileAtTheEndOfTheRow()
    {
        Game.levelIndex = 2;
        // A certain item-room chance gives every tile the item room sprite.
        Game.itemroomRNG = 100;
        NewGame();

        var tiles = Object.FindObjectsOfType<InteractiveTile>();
        // Level 2 gives 11 columns of 4 tiles. The boss tile takes the last place in a row at x
        // 38, leaving 43 ordinary tiles.
        Assert.Equal(11 * 4 - 1, tiles.Length);
        Assert.Equal(38, Game.bossTilePos.x);
        Assert.Contains(Game.bossTilePos.y, new[] { 0f, 3f, 6f });
        Assert.Equal(Game.bossTilePos, Find<BossTile>().transform.position);
        Assert.DoesNotContain(tiles, tile => tile.transform.position == Game.bossTilePos);
        Assert.All(tiles, tile => Assert.Equal("item room", tile.GetComponent<SpriteRenderer>().sprite.name));
        // Ordinary tiles get a pale tint; the boss tile gets the shared tileColor.
        Assert.Equal(new Color(1, 0.95f, 0.95f, 1), tiles[0].GetComponent<SpriteRenderer>().color);
        Assert.Equal(ChangeOverworldColor.tileColor, Find<BossTile>().GetComponent<SpriteRenderer>().color);
    }

    [Fact]
    public void PlayerWalksWithinTheBoundsAndTheCameraFollows()
    {
        NewGame();
        // Starting from (1.5, 1.5), the second A and the second S are blocked at the lower bound
        // of 0.5. Twelve W presses only reach 11.5.
        Keys("AASS");
        Assert.Equal(new Vector3(0.5f, 0.5f, 0), Game.overworldPlayerPos);
        Assert.Equal(Game.overworldPlayerPos, Find<OverworldPlayer>().transform.position);
        Keys(new string('W', 12));
        Assert.Equal(11.5f, Game.overworldPlayerPos.y);
        var camera = Find<OverworldCamera>().transform;
        float start = camera.position.x;
        // The camera trails the player and then catches up. After 50 D presses the player stops at
        // 38 and the camera at 35 - 23/3, about 27.33.
        Keys(new string('D', 20));
        Engine.Run(3);
        Assert.True(camera.position.x > start);
        Keys(new string('D', 30));
        Assert.Equal(38, Game.overworldPlayerPos.x);
        Engine.Run(3);
        Assert.Equal(35 - 23 / 3f, camera.position.x);
    }

    [Fact]
    public void ShopTileTakesATilesPlaceAtTheStartOnceThePlayerNearsTheBoss()
    {
        NewGame();
        // Thirty steps right from 1.5 reach 31.5 with no shop yet. The step to 32.5 places the
        // shop one frame later at x 8, replacing the tile there.
        Keys(new string('D', 30));
        Assert.Null(Object.FindObjectsOfType<ShopTile>().FirstOrDefault());
        Keys("D");
        Engine.Frame();

        var shop = Find<ShopTile>().transform.position;
        Assert.Equal(8, shop.x);
        Assert.DoesNotContain(Object.FindObjectsOfType<InteractiveTile>(), tile => tile.transform.position == shop);
        Enter(shop);
        Assert.Equal(6, Game.getScene);
        Assert.StartsWith("== Loading", Screen);
    }

    [Theory]
    [InlineData(100, -1, 1, "ItemRoom")]
    [InlineData(-1, 100, 2, "Battle")]
    public void SteppingOnATileOpensItsScene(float itemroomChance, float battleChance, int getScene, string scene)
    {
        // isBoss starts true to show that an ordinary tile clears it.
        Game.isBoss = true;
        Step(itemroomChance, battleChance);
        Assert.Equal(getScene, Game.getScene);
        Assert.False(Game.isBoss);
        Assert.StartsWith("== " + scene + "\n", Screen);
    }

    [Fact]
    public void BossTileOpensABossBattle()
    {
        NewGame();
        Enter(Game.bossTilePos);
        Assert.True(Game.isBoss);
        Assert.Equal(2, Game.getScene);
        Assert.StartsWith("== Loading", Screen);
    }

    [Fact]
    public void TileWithoutABattleIsUsedUpAndTheTilesAreKeptAcrossScenes()
    {
        // With both chances at -1 the tile opens nothing but disables its collider, so it can be
        // used only once.
        Game.itemroomRNG = Game.battleRNG = -1;
        NewGame();
        Enter(new Vector3(8, 0, 0));
        var tiles = Object.FindObjectsOfType<InteractiveTile>();
        var used = tiles.Single(tile => !tile.GetComponent<BoxCollider2D>().enabled);
        Assert.Equal(new Vector3(8, 0, 0), used.transform.position);
        Assert.StartsWith("== Overworld", Screen);

        // While the overworld reloads, no tiles are found for a frame; then the same objects
        // return under one KeepTiles. The player returns to its last position: Enter stops at
        // (6.5, 0.5) and its final D reaches (7.5, 0.5).
        Game.LoadThatScene(0);
        Engine.Frame();
        Assert.Empty(Object.FindObjectsOfType<InteractiveTile>());
        Engine.Run(2.5f);
        Assert.Equal(tiles, Object.FindObjectsOfType<InteractiveTile>());
        Assert.Single(Object.FindObjectsOfType<KeepTiles>());
        Assert.Equal(new Vector3(7.5f, 0.5f, 0), Find<OverworldPlayer>().transform.position);
    }

    [Fact]
    public void PauseStopsWalkingAndTimeAndHomeReturnsToTheMainMenu()
    {
        NewGame();
        // Escape plus one frame opens the pause menu. Time stops and D does not move the player,
        // so x stays at 1.5.
        Engine.Press(KeyCode.Escape);
        Engine.Frame();
        Keys("D");
        Assert.Contains("[Resume]\n[Home]", Screen);
        Assert.Equal((0f, 1.5f), (Time.timeScale, Game.overworldPlayerPos.x));
        Click("Resume");
        Keys("D");
        Assert.Equal((1f, 2.5f), (Time.timeScale, Game.overworldPlayerPos.x));
        // Two more Escapes open the menu and close it again.
        Engine.Press(KeyCode.Escape);
        Engine.Frame();
        Engine.Press(KeyCode.Escape);
        Engine.Frame();
        Assert.DoesNotContain("[Resume]", Screen);

        Engine.Press(KeyCode.Escape);
        Engine.Frame();
        // Home restores the time scale, clears the setup and boss flags, and leaves no tiles
        // behind.
        Click("Home");
        Engine.Run(2.5f);
        Assert.StartsWith("== MainMenu", Screen);
        Assert.Equal((1f, false, false), (Time.timeScale, Game.setupIsDone, Game.bossTileIsSet));
        Assert.Empty(Object.FindObjectsOfType<InteractiveTile>());
    }
}
