/*
 * Runs whole levels through a Player, using text commands such as drag, click, wait, restart and
 * gui. Each test reads back the screen text: grid rows, piece list, HUD, sounds, animations and
 * panels. Win replays levelOneSolution. The tests read static and scene-wide state such as
 * GameEngine.FINISH and GameObject.Find, which the assembly-wide no-parallel setting keeps apart.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class GameTests
{
    // Level 1 in its 17 gold turns.
    static readonly string[] levelOneSolution =
    {
        "drag 0 1 1 1", "drag 4 1 4 2", "drag 1 1 3 1", "drag 4 2 4 4", "drag 5 2 5 3", "drag 1 3 2 3",
        "drag 0 5 0 4", "drag 1 6 0 6", "drag 4 6 3 6", "drag 5 3 5 4", "drag 2 3 3 3", "drag 2 4 2 0",
    };

    /// <summary>
    /// Returns only the screen after the last drag, where the finish output appears. The twelve
    /// drags make 17 turns, because 2 4 to 2 0 spans four cells and two other drags span two.
    /// </summary>
    static string Win(Player player)
    {
        string screen = string.Empty;
        foreach (string drag in levelOneSolution)
            screen = player.Run(drag);
        return screen;
    }

    static Material LiftMaterial()
    {
        // Reads the lift's shared material, whose texture and colour show the highlight.
        return GameObject.Find("LIFT(Clone)").GetComponent<MeshRenderer>().sharedMaterial;
    }

    [Fact]
    public void StartShowsTheLevelPiecesExitHudAndTheThemeDecor()
    {
        var player = new Player(1, false);
        player.Run("wait 1");
        string screen = player.Screen();

        Assert.Contains(" 0      E      \n", screen);
        // The lift's cells at (2,4) and (2,5) show as e.
        Assert.Contains(" 4  . . e . . c\n 5  f . e . . .\n", screen);
        Assert.Contains("e LIFT at (2,4) vertical", screen);
        // Counts piece-list lines, one per piece: eight, as in the model.
        Assert.Equal(8, Regex.Matches(screen, @"^  [a-z] ", RegexOptions.Multiline).Count);
        // The targets are the optimal, gold and silver turns.
        Assert.Matches(@"LEVEL 1 \| TURNS: 0 \| TIME: 0:[12] \| targets 17 20 23", screen);
        Assert.Equal("decor1(Clone)", View.decor.name);

        string[] themes = { "airport_scene", "trainstation_scene", "shipyard_scene" };
        for (int level = 2; level <= 4; level++)
            Assert.Contains("animation " + themes[level - 2] + ": idle", new Player(level, false).Screen());
    }

    [Fact]
    public void AClickSelectsAndHighlightsAPieceUntilReleasedAndAClickOnAnEmptyCellClearsIt()
    {
        var player = new Player(1, false);
        // Presses the lift's lower cell, whose Parent is the lift.
        player.Press(2, 5);
        Assert.Equal("LIFT", GameEngine.SelectedObject.Parent.Name);
        Assert.Equal(("Fork_sel", 1f, 0.6f), (LiftMaterial().mainTexture.name, LiftMaterial().color.r, LiftMaterial().color.g));

        player.Release();
        Assert.Equal("Fork_unsel", LiftMaterial().mainTexture.name);

        player.Press(1, 3);
        Assert.Contains("d L3_T4 at (1,3) horizontal, highlighted, texture Box_sel", player.Screen());
        player.Release();
        // The selection stays after release.
        Assert.Contains("selected: L3_T4", player.Screen());

        // (3,2) is empty, so clicking it clears the selection.
        Assert.DoesNotContain("selected:", player.Run("click 3 2"));
    }

    [Fact]
    public void DraggingMovesAPieceCellByCellAlongItsAxisOnly()
    {
        var player = new Player(1, false);
        // The piece on (1..3,3) shifts one cell right, for one turn.
        string screen = player.Run("drag 3 3 4 3");
        Assert.Contains(" 3  . . d d d c\n", screen);
        Assert.Contains("TURNS: 1 ", screen);
        Assert.Contains("sound Swipe: swipe", screen);

        // Across its axis, into another piece, onto the locked row: nothing moves.
        foreach (string drag in new[] { "drag 3 3 3 2", "drag 4 3 5 3", "drag 4 1 4 0" })
        {
            screen = player.Run(drag);
            Assert.Contains(" 1  a a a . b .\n 2  . . . . b c\n 3  . . d d d c\n", screen);
            Assert.Contains("TURNS: 1 ", screen);
            Assert.DoesNotContain("sound Swipe", screen);
        }

        // With a move time the piece slides over the frames and ends on its cell.
        player.Scene.View.moveTime = 0.1f;
        Transform piece = GameObject.Find("L3_T4(Clone)").transform;
        float start = piece.position.x;
        player.Press(2, 3);
        SceneRunner.Mouse(Input.mousePosition - new Vector3(1, 0, 0), true);
        for (int i = 0; i < 3; i++)
            SceneRunner.Frame();
        // After three frames the piece is only part of the way along.
        Assert.InRange(piece.position.x, start - 0.9f, start - 0.1f);
        player.Release();
        // On release it lands exactly one unit left.
        Assert.Equal(start - 1, piece.position.x, 3);
        Assert.True(View.MoveFinished);
    }

    [Fact]
    public void BringingTheLiftToTheExitFinishesTheLevel()
    {
        var player = new Player(1, false);
        string screen = Win(player);

        Assert.True(GameEngine.FINISH);
        Assert.Contains("animation forklift_finish: dus_truck", screen);
        Assert.Contains("animation forklift_finish: intors_truck", screen);
        Assert.Contains("animation parking_scene: usa", screen);
        Assert.Contains("animation parking_scene: go", screen);
        Assert.Contains("sound View stopped", screen);
        Assert.False(GameObject.Find("box2").renderer.enabled);
        Assert.Contains("panel FinishMenu brought in", screen);
        // 17 turns equal OptimalTurns 17, which gives gold.
        Assert.Contains("medal: GOLD", screen);
        int score = player.Scene.GameGUI.Score(GameManager.Instance.Model);
        Assert.True(score > 1500);
        Assert.Contains("win text: Amazing! You won the Gold Medal! / Your time: " + GameGUI.FINISHTIME + " / Level Score: " + score, screen);

        string time = Regex.Match(screen, "TIME: [0-9:]+").Value;
        // The clock is stopped, so three more seconds leave the HUD time unchanged.
        screen = player.Run("wait 3");
        Assert.Contains(time, screen);
        // A drag after the finish is ignored: no turn and no swipe.
        screen = player.Run("drag 5 4 5 2");
        Assert.Contains("TURNS: 17 ", screen);
        Assert.DoesNotContain("sound Swipe", screen);
    }

    [Fact]
    public void RestartPutsTheLevelBackAndASecondWinShowsItsOwnResult()
    {
        var player = new Player(1, false);
        Win(player);
        // Keeps the first win text for comparison.
        string firstText = GameObject.Find("win_text").GetComponent<SpriteText>().Text;

        string screen = player.Run("restart");
        Assert.Contains(" 4  . . e . . c\n 5  f . e . . .\n", screen);
        Assert.Contains("TURNS: 0 | TIME: 0:0 ", screen);
        Assert.DoesNotContain("win text:", screen);
        Assert.DoesNotContain("medal:", screen);
        Assert.False(GameEngine.FINISH);

        // Waiting three seconds gives the second finish a different time, which is part of the win
        // text.
        player.Run("wait 3");
        screen = Win(player);
        Assert.Contains("panel FinishMenu brought in", screen);
        Assert.NotEqual(firstText, GameObject.Find("win_text").GetComponent<SpriteText>().Text);
        Assert.Contains("Your time: " + GameGUI.FINISHTIME, screen);
    }

    [Fact]
    public void TheDebugOverlaySelectsAPieceAndMovesItTowardAnEmptyTile()
    {
        var player = new Player(1, false);
        Assert.Contains("Button", player.Run("gui"));

        // PressCell finds the overlay button by its rectangle over the cell.
        player.PressCell(1, 3);
        Assert.Equal("L3_T4", GameEngine.SelectedObject.Parent.Name);

        // Pressing the empty (0,3) moves the selected piece one cell left.
        string screen = player.PressCell(0, 3);
        Assert.Contains(" 3  d d d . . c\n", screen);
        Assert.Contains("TURNS: 1 ", screen);
    }
}
