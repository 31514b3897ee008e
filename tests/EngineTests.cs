/*
 * Tests GameEngine directly. Each test builds a fresh 6 x 7 board through Board and places pieces
 * on it. It then selects a cell, calls Turn, Move or Rotate, and checks the grid cells, the turn
 * count, the static FINISH flag and the events the engine raised. The constructor clears the
 * static scene, level and finish state before each test, since xUnit makes a new instance per
 * test. The last test loads level one through GameManager and checks the model it builds.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The game keeps its state in statics, as Unity scripts do: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class EngineTests
{
    /// <summary>
    /// Receives every event the engine raises, through the handler that Board adds; it is a fresh
    /// list for each test.
    /// </summary>
    readonly List<IEvent> events = new List<IEvent>();

    public EngineTests()
    {
        SceneRunner.Reset();
        Menu.LVL = 0;
        GameEngine.FINISH = false;
        // Gives View's static swipe source a new AudioSource, so no test uses one left by an
        // earlier test.
        View.SWIPE_AS = new GameObject("Swipe").AddComponent<AudioSource>();
    }

    GameEngine Board(params (int x, int y, LevelObject piece)[] pieces)
    {
        // The first two arguments give the grid that the tests address as x 0..5 and y 0..6.
        var engine = new GameEngine(6, 7, 10, 12, 11);
        engine.AddHandler(events.Add);
        foreach (var (x, y, piece) in pieces)
            engine.SetLevelObject(x, y, piece);
        return engine;
    }

    static LevelObject Car(int length, int width, LevelObjectDirection direction, LevelObjectType type = LevelObjectType.Enemy)
    {
        // Builds the name from the area, so a 2 x 1 piece is "L2_T1". Length runs along x and
        // width along y, as the footprint checks show.
        return new LevelObject("L" + (length * width) + "_T1", length, width, type, direction);
    }

    [Fact]
    public void MoveAlongTheAxisShiftsTheWholeFootprintOneCellAndCountsATurn()
    {
        LevelObject car = Car(2, 1, LevelObjectDirection.Horizontal);
        GameEngine engine = Board((1, 2, car));
        engine.Select(1, 2);
        // (3,2) is the free cell just past the right end. The piece shifts one cell, and its
        // anchor moves from (1,2) to (2,2).
        engine.Turn(3, 2);

        Assert.Null(engine[1, 2]);
        Assert.Same(car, engine[2, 2]);
        Assert.Same(car, engine[3, 2].Parent);
        Assert.Equal(1, engine.TurnCount);
        Assert.IsType<MoveEvent>(Assert.Single(events));
    }

    [Fact]
    public void MoveAcrossTheAxisDoesNothing()
    {
        LevelObject car = Car(2, 1, LevelObjectDirection.Horizontal);
        GameEngine engine = Board((1, 2, car));
        engine.Select(1, 2);

        Assert.False(engine.Move(1, 2, 1, 3));
        Assert.Same(car, engine[1, 2]);
        Assert.Equal(0, engine.TurnCount);
        Assert.Empty(events);
    }

    [Fact]
    public void MoveIntoAPieceOrOntoALockedTileIsRefusedAndThePieceStays()
    {
        LevelObject car = Car(2, 1, LevelObjectDirection.Horizontal);
        // The vertical piece fills (3,2) and (3,3), blocking the right. The locked tile at (0,2)
        // blocks the anchor from moving left.
        GameEngine engine = Board((1, 2, car), (3, 2, Car(1, 2, LevelObjectDirection.Vertical)));
        engine.SetTile(0, 2, new Tile(TileType.Locked));
        engine.Select(2, 2);

        Assert.False(engine.Move(2, 2, 3, 2));
        Assert.False(engine.Move(2, 2, 1, 2));
        Assert.Same(car, engine[1, 2]);
        Assert.Same(car, engine[2, 2].Parent);
        Assert.Null(engine[0, 2]);
        Assert.Equal(0, engine.TurnCount);
    }

    [Fact]
    public void TheMyCarAnchorOnTheExitWinsWithTheMedalOfTheTurnsTaken()
    {
        // Two turns against (OptimalTurns, Gold, Silver): gold, silver, bronze, or no medal.
        var cases = new[] { (2, 3, 4, 1, "Gold"), (1, 2, 4, 2, "Silver"), (0, 1, 2, 3, "Bronze"), (0, 1, 1, 0, "completed") };
        // With two turns taken, 2 within OptimalTurns expects medal 1. Within Gold expects 2,
        // within Silver expects 3, and beyond all of them expects 0.
        foreach (var (optimal, gold, silver, medal, word) in cases)
        {
            // The loop runs inside one instance, so it resets the shared list and the static flag
            // itself.
            events.Clear();
            GameEngine.FINISH = false;
            GameEngine engine = Board((2, 2, Car(1, 2, LevelObjectDirection.Vertical, LevelObjectType.MyCar)));
            engine.OptimalTurns = optimal;
            engine.Gold = gold;
            engine.Silver = silver;
            engine.SetTile(2, 0, new Tile(TileType.Exit));
            // Selects the lower cell (2,3). Turning toward (2,2) lifts the anchor to (2,1), one
            // row short of the exit.
            engine.Select(2, 3);
            engine.Turn(2, 2);
            Assert.False(GameEngine.FINISH);
            engine.Turn(2, 1);

            Assert.True(GameEngine.FINISH);
            Assert.Equal(medal, GameEngine.medal);
            // The WinEvent is expected to be the second of exactly two events.
            Assert.Contains(word, Assert.IsType<WinEvent>(events[1]).Message);
            Assert.Equal(2, events.Count);
        }
    }

    [Fact]
    public void AnEnemyOnTheExitDoesNotWin()
    {
        GameEngine engine = Board((2, 2, Car(1, 2, LevelObjectDirection.Vertical)));
        engine.SetTile(2, 0, new Tile(TileType.Exit));
        engine.Select(2, 2);
        // The anchor goes to (2,1), then onto the exit at (2,0).
        engine.Turn(2, 1);
        engine.Turn(2, 0);

        Assert.NotNull(engine[2, 0]);
        Assert.False(GameEngine.FINISH);
        Assert.All(events, e => Assert.IsType<MoveEvent>(e));
    }

    [Fact]
    public void RotateTurnsTheFootprintWhereItFitsAndLeavesTheBoardWhereItDoesNot()
    {
        GameEngine engine = Board((1, 2, Car(3, 1, LevelObjectDirection.Horizontal)), (4, 6, Car(2, 1, LevelObjectDirection.Horizontal)));

        // Rotates by a non-anchor cell. The anchor stays at (1,2), and the 3 x 1 becomes 1 x 3
        // covering (1,2) to (1,4).
        Assert.True(engine.Rotate(2, 2));
        LevelObject turned = engine[1, 2];
        Assert.Equal(LevelObjectDirection.Vertical, turned.AvailableDirection);
        Assert.Equal((1, 3), (turned.Length, turned.Width));
        Assert.Same(turned, engine[1, 4].Parent);
        Assert.Null(engine[2, 2]);
        Assert.IsType<RotateEvent>(Assert.Single(events));

        // Turned upright, the 2 x 1 piece on the bottom row would leave the board.
        LevelObject bottom = engine[4, 6];
        Assert.False(engine.Rotate(4, 6));
        Assert.Same(bottom, engine[4, 6]);
        Assert.Same(bottom, engine[5, 6].Parent);
        // Upright it would need (4,7), so nothing is written above it either.
        Assert.Null(engine[4, 5]);
    }

    [Fact]
    public void LoadALevelBuildsLevelOneFromTheTable()
    {
        GameManager manager = new GameObject("GameManager").AddComponent<GameManager>();
        manager.LoadAllLevels();
        manager.LoadALevel(1);
        GameEngine model = manager.Model;

        Assert.Equal((6, 7), (model.Length, model.Width));
        // The tuple order is (OptimalTurns, Silver, Gold).
        Assert.Equal((17, 23, 20), (model.OptimalTurns, model.Silver, model.Gold));
        LevelObject lift = model[2, 4];
        Assert.Equal(("LIFT", LevelObjectType.MyCar, LevelObjectDirection.Vertical, 1, 2), (lift.Name, lift.Type, lift.AvailableDirection, lift.Length, lift.Width));
        Assert.Same(lift, model[2, 5].Parent);
        LevelObject first = model[0, 1];
        Assert.Equal(("L3_T1", LevelObjectType.Enemy, LevelObjectDirection.Horizontal, 3, 1), (first.Name, first.Type, first.AvailableDirection, first.Length, first.Width));

        // Counts only anchor cells, so each piece counts once whatever its size.
        int pieces = 0;
        for (int y = 0; y < model.Width; y++)
            for (int x = 0; x < model.Length; x++)
                if (model[x, y] != null && model[x, y].IsParent) pieces++;
        Assert.Equal(8, pieces);
        // Row 0 is locked except for the exit at x = 2.
        for (int x = 0; x < model.Length; x++)
            Assert.Equal(x == 2 ? TileType.Exit : TileType.Locked, model.GetTile(x, 0).Type);
        Assert.Equal(TileType.None, model.GetTile(2, 1).Type);
    }
}
