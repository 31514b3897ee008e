/*
 * Drives the level editor end to end through a Player that presses GUI buttons, types into
 * labelled fields and runs "pick", "click" and "drag" commands, then checks both the returned
 * screen text and the board model. The screen prints one row per board line, such as " 2  . i i i
 * b c", with a letter for each piece, '#' for a locked tile, 'E' for an exit and '.' for an empty
 * cell. Most facts start from the same 6 x 7 map with 8 pieces. The save and load facts also check
 * files written to disk.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class EditorTests
{
    /// <summary>
    /// xUnit makes a new instance of the class for each fact, so every fact gets its own Player.
    /// </summary>
    readonly Player player = new Player(1, true);

    /// <summary>
    /// Goes through the GameManager singleton on every access instead of keeping a reference, so it
    /// always reads the board currently held there.
    /// </summary>
    static GameEngine Model
    {
        get { return GameManager.Instance.Model; }
    }

    /// <summary>
    /// A piece covering several cells has IsParent set on only one of them, so a 3 x 1 piece counts
    /// once. The loops treat Length as the x extent and Width as the y extent.
    /// </summary>
    static int Pieces()
    {
        int pieces = 0;
        for (int y = 0; y < Model.Width; y++)
            for (int x = 0; x < Model.Length; x++)
                if (Model[x, y] != null && Model[x, y].IsParent) pieces++;
        return pieces;
    }

    [Fact]
    public void APickedPaletteModelIsPlacedOnceOnAFreeCell()
    {
        Transform palette = GameObject.Find("Palette").transform;
        // The palette offers 13 models, counted as the active children of the Palette object.
        Assert.Equal(13, SceneRunner.ActiveObjects().FindAll(go => go.transform.parent == palette).Count);

        player.Run("pick L3_T2");
        // Picking a model moves ModelFX to the x position of that palette entry.
        Assert.Equal(GameObject.Find("L3_T2").transform.position.x, GameObject.Find("ModelFX").transform.position.x);

        string screen = player.Run("click 1 2");
        Assert.Contains(" 2  . i i i b c\n", screen);
        // L3_T2 is shown as 'i' and covers cells (1,2), (2,2) and (3,2), which are free on the
        // starting board.
        Assert.Contains("i L3_T2 at (1,2) horizontal", screen);
        Assert.Equal((LevelObjectType.Enemy, LevelObjectDirection.Horizontal, 3, 1), (Model[1, 2].Type, Model[1, 2].AvailableDirection, Model[1, 2].Length, Model[1, 2].Width));

        // A second click on the same cell selects the piece rather than placing another: 8
        // starting pieces plus 1 gives 9.
        screen = player.Run("click 1 2");
        Assert.Equal(9, Pieces());
        Assert.Contains("selected: L3_T2 at [Point: X=1, Y=2]", screen);
    }

    [Fact]
    public void AClickSetsTheInspectorPointAndADragTeleportsAPieceWhereItFits()
    {
        Assert.Contains("[Point: X=3, Y=2]", player.Run("click 3 2"));

        // (0, 2) is free for the 3 x 1 piece; at (0, 3) it would overlap another, so it stays.
        string screen = player.Run("drag 0 1 0 3");
        Assert.Contains(" 1  . . . . b .\n 2  a a a . b c\n", screen);
        // The drag counts as one turn even though it stopped one row short of its target.
        Assert.Contains("TURNS: 1 ", screen);
        // The inspector takes the drop point (0,3), not the cell the piece actually landed on.
        Assert.Contains("[Point: X=0, Y=3]", screen);
    }

    [Fact]
    public void NewMapMakesAnEmptyBoardOfTheTypedSize()
    {
        player.Press("MENU");
        player.Press("NEW");
        player.Type("Length : ", "4");
        player.Type("Width : ", "5");
        player.Type("Optimal Turns : ", "7");
        player.Type("Silver : ", "9");
        player.Type("Gold : ", "8");
        // Non-numeric text such as "four" leaves Length at the 4 typed before it.
        player.Type("Length : ", "four");
        string screen = player.Press("OK");

        Assert.Equal((4, 5, 7, 9, 8), (Model.Length, Model.Width, Model.OptimalTurns, Model.Silver, Model.Gold));
        Assert.Equal(0, Pieces());
        // Four columns, 0 to 3, are printed, and rows run from 0 to 4 for a Width of 5.
        Assert.Contains("    0 1 2 3\n 0  . . . .\n", screen);
        Assert.Contains(" 4  . . . .\n", screen);
        Assert.Contains("gui: Inspector, Map Info", screen);
    }

    [Fact]
    public void MapInfoChangesTheBoardValuesAtOnce()
    {
        player.Press("Cancel");
        player.Type("Optimal Turns : ", "30");
        player.Type("Silver : ", "40");
        player.Type("Gold : ", "35");
        // No OK is pressed, so the Map Info fields must write to the model as soon as they are
        // typed.
        Assert.Equal((30, 40, 35), (Model.OptimalTurns, Model.Silver, Model.Gold));
    }

    [Fact]
    public void TileTypesReplaceTheTileAtThePoint()
    {
        player.Press("Cancel");
        player.Run("click 3 2");
        player.Press("Tile");
        player.Press("Locked");
        // A tile change appears on the screen only after OK; Locked shows as '#', Exit as 'E' and
        // None as '.'.
        Assert.Contains(" 2  . . . # b c\n", player.Press("OK"));
        Assert.Equal(TileType.Locked, Model.GetTile(3, 2).Type);

        player.Press("Exit");
        Assert.Contains(" 2  . . . E b c\n", player.Press("OK"));
        player.Press("None");
        Assert.Contains(" 2  . . . . b c\n", player.Press("OK"));
        Assert.Equal(TileType.None, Model.GetTile(3, 2).Type);
    }

    [Fact]
    public void ObjectTypeDirectionAndDestroyEditThePieceAtThePoint()
    {
        player.Press("Cancel");
        player.Run("click 2 3");
        player.Press("Object");
        // Changing the type keeps the piece's name, L3_T4.
        Assert.Contains("LevelObject [L3_T4]", player.Press("MyCar"));
        player.Press("OK");
        Assert.Equal(LevelObjectType.MyCar, Model[1, 3].Type);

        // Upright, L3_T4 fits in column 1; OK keeps the turned footprint.
        player.Run("click 1 3");
        string screen = player.Press("Vertical");
        Assert.Contains("L3_T4 at (1,3) vertical", screen);
        screen = player.Press("OK");
        Assert.Equal((LevelObjectDirection.Vertical, 1, 3), (Model[1, 3].AvailableDirection, Model[1, 3].Length, Model[1, 3].Width));
        // Upright, the piece covers (1,3) to (1,5). Cell (2,3), which the flat footprint used, is
        // now empty.
        Assert.Same(Model[1, 3], Model[1, 5].Parent);
        Assert.Null(Model[2, 3]);
        Assert.Contains("L3_T4 at (1,3) vertical", screen);

        // Upright, L2_T4 on the bottom row would leave the board: it stays.
        player.Run("click 4 6");
        player.Press("Vertical");
        // The board's rows run from 0 to 6, so a 2-long vertical piece starting at row 6 would
        // need row 7 and keeps its horizontal footprint.
        Assert.Contains("L2_T4 at (4,6) horizontal", player.Press("OK"));
        Assert.Equal((LevelObjectDirection.Horizontal, 2, 1), (Model[4, 6].AvailableDirection, Model[4, 6].Length, Model[4, 6].Width));

        screen = player.Press("Destroy");
        Assert.Null(Model[4, 6]);
        // After Destroy, columns 4 and 5 of row 6 are empty.
        Assert.Matches(@" 6  \w \w \w \w \. \.\n", screen);
        Assert.DoesNotContain("L2_T4", screen);
    }

    [Fact]
    public void SaveAndLoadByNameWriteAndReadTheMapsFolder()
    {
        string maps = Path.Combine(Application.dataPath, "Resources", "Maps");
        player.Press("MENU");
        player.Press("Save");
        player.Type("Map Name : ", "first");
        player.Press("Save");
        Assert.True(File.Exists(Path.Combine(maps, "first.xml")));
        // Moving the piece off row 1 makes the second save differ from the first.
        player.Run("drag 0 1 0 2");
        Assert.Null(Model[0, 1]);
        player.Press("Save");
        player.Type("Map Name : ", "second");
        player.Press("Save");

        player.Press("Load");
        // The search text filters the list of map buttons, so only names containing "fir" are
        // offered.
        player.Type("Search : ", "fir");
        Assert.DoesNotContain(SceneRunner.controls, c => c.Text == "second");
        string screen = player.Press("first");

        // Loading "first" brings back the board as it was before the drag, with row 1 and all 8
        // pieces.
        Assert.Contains(" 1  a a a . b .\n", screen);
        Assert.Equal(("L3_T1", 3, 1), (Model[0, 1].Name, Model[0, 1].Length, Model[0, 1].Width));
        Assert.Equal(8, Pieces());
    }

    [Fact]
    public void TheMenuLoadBeforeAnySaveLogsTheMissingFileAndOpensTheLoadPanel()
    {
        // With no level.xml on disk, the menu's Load logs the FileNotFoundException but still
        // opens the Load panel.
        File.Delete("level.xml");
        player.Press("MENU");
        string screen = player.Press("Load");
        Assert.Contains("log: FileNotFoundException", screen);
        Assert.Contains("gui: Inspector, Load", screen);

        player.Press("Save");
        Assert.True(File.Exists("level.xml"));
    }

    [Fact]
    public void TheMenuSaveAndLoadRoundTripTilesPiecesAndMapValues()
    {
        player.Press("Cancel");
        player.Type("Optimal Turns : ", "30");
        player.Run("click 3 2");
        player.Press("Tile");
        player.Press("Locked");
        player.Press("OK");
        player.Press("MENU");
        player.Press("Save");

        // NEW followed by OK empties the board, so the 8 pieces counted after Load must come from
        // level.xml.
        player.Press("NEW");
        player.Press("OK");
        Assert.Equal(0, Pieces());
        string screen = player.Press("Load");

        // The 6 x 7 size and the Silver and Gold values come from the starting map; 30 is the
        // typed Optimal Turns.
        Assert.Equal((6, 7, 30, 23, 20), (Model.Length, Model.Width, Model.OptimalTurns, Model.Silver, Model.Gold));
        Assert.Equal((TileType.Locked, TileType.Exit, TileType.Locked, TileType.None), (Model.GetTile(0, 0).Type, Model.GetTile(2, 0).Type, Model.GetTile(3, 2).Type, Model.GetTile(3, 3).Type));
        Assert.Equal(8, Pieces());
        // The vertical 1 x 2 LIFT covers (2,4) and (2,5), and it shows as 'e' in row 4.
        LevelObject lift = Model[2, 4];
        Assert.Equal(("LIFT", LevelObjectType.MyCar, LevelObjectDirection.Vertical, 1, 2), (lift.Name, lift.Type, lift.AvailableDirection, lift.Length, lift.Width));
        Assert.Same(lift, Model[2, 5].Parent);
        LevelObject row = Model[1, 3];
        Assert.Equal(("L3_T4", LevelObjectType.Enemy, LevelObjectDirection.Horizontal, 3, 1), (row.Name, row.Type, row.AvailableDirection, row.Length, row.Width));
        Assert.Contains(" 4  . . e . . c\n", screen);
    }

    [Fact]
    public void HideAndMenuHideAndShowTheMenu()
    {
        player.Press("MENU");
        // The "Menu" control is drawn only while the menu is shown, so its presence tracks Hide
        // and MENU.
        Assert.Contains(SceneRunner.controls, c => c.Text == "Menu");
        player.Press("Hide");
        Assert.DoesNotContain(SceneRunner.controls, c => c.Text == "Menu");
        player.Press("MENU");
        Assert.Contains(SceneRunner.controls, c => c.Text == "Menu");
    }
}
