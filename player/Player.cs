/*
 * Runs a built scene from console commands. Main reads an optional --editor flag and a level
 * number, prints the first screen, then passes each non-blank line to Run until input ends or
 * "quit" is typed. Run turns a command into simulated mouse frames, GUI clicks or typed text
 * through SceneRunner, and then usually calls Settle so that frame-driven effects finish before
 * Screen draws the result. Screen builds the board from active scene objects rather than from the
 * engine's data. It also empties SceneRunner's journal and log, so each entry is printed once.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// The start: plays a level, or opens the map editor on it, from typed commands, and prints the
/// screen after each one.
/// </summary>
public class Player
{
    /// <summary>
    /// Caps Settle, so a view that never goes idle or a tween that never ends cannot hang the
    /// player.
    /// </summary>
    const int MaxSettleFrames = 3000;
    /// <summary>
    /// During a drag, the mouse is held on each cell it passes for this many frames.
    /// </summary>
    const int FramesPerCell = 3;

    public readonly Scene Scene;

    public Player(int level, bool editor)
    {
        Scene = Scenes.Build(level, editor);
        // Settling here means the first screen already shows the level after its setup frames have
        // run.
        Settle();
    }

    public static void Main(string[] args)
    {
        bool editor = args.Length > 0 && args[0] == "--editor";
        // With "--editor 5" the level comes from the second argument; with "3" it comes from the
        // first; with no number it is 1. A non-numeric level throws out of Main, since only Run
        // catches errors.
        int level = args.Length > (editor ? 1 : 0) ? int.Parse(args[editor ? 1 : 0]) : 1;
        var player = new Player(level, editor);
        Console.Write(player.Screen());
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            if (line.Trim().Length == 0) continue;
            Console.WriteLine("> " + line);
            Console.Write(player.Run(line));
        }
    }

    /// <summary>Carries out one command and returns what the screen then shows.</summary>
    public string Run(string line)
    {
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            // A command given too few words makes words[n] throw IndexOutOfRangeException, which
            // the catch below turns into a usage line.
            switch (words[0])
            {
                case "click":
                    // A click is a press and a release on the same cell.
                    Press(Int(words[1]), Int(words[2]));
                    Release();
                    break;
                case "drag":
                    Drag(Int(words[1]), Int(words[2]), Int(words[3]), Int(words[4]));
                    break;
                case "pick":
                    Pick(words[1]);
                    break;
                case "gui":
                    // Gives the controls recorded in the last frame's GUI pass, numbered as
                    // "press" and "type" expect.
                    return Controls();
                case "press":
                    SceneRunner.Click(Center(Int(words[1])));
                    Settle();
                    break;
                case "type":
                    // The text is the remaining words joined by single spaces, so runs of spaces
                    // in the input collapse to one.
                    SceneRunner.Type(Center(Int(words[1])), string.Join(" ", words, 2, words.Length - 2));
                    Settle();
                    break;
                case "wait":
                    // Runs plain frames until the given seconds of frame time have passed, with no
                    // Settle afterwards.
                    for (float t = 0; t < float.Parse(words[1], CultureInfo.InvariantCulture); t += SceneRunner.FrameTime)
                        SceneRunner.Frame();
                    break;
                case "restart":
                    // As the finish menu's Restart button, which also takes that menu out.
                    Scene.FinishMenu.SetActiveRecursively(false);
                    GameGUI.RestartLevel();
                    Settle();
                    break;
                case "show":
                    break;
                default:
                    return "unknown command: " + words[0] + "\n";
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentOutOfRangeException)
        {
            return "usage: " + words[0] + ": " + e.Message + "\n";
        }
        return Screen();
    }

    static int Int(string word)
    {
        return int.Parse(word, CultureInfo.InvariantCulture);
    }

    /// <summary>The screen point over board cell (x, y).</summary>
    Vector3 CellPoint(int x, int y)
    {
        // The main camera looks straight down, so a cell's screen point is its world offset from
        // the camera, with world z used as screen y.
        Vector3 world = Scene.View.GetPosition(x, y);
        Vector3 eye = Scene.MainCamera.transform.position;
        return new Vector3(world.x - eye.x, world.z - eye.z, 0);
    }

    void Frames(Vector3 mouse, bool held, int count)
    {
        SceneRunner.Mouse(mouse, held);
        for (int i = 0; i < count; i++)
            SceneRunner.Frame();
    }

    /// <summary>Moves the mouse over board cell (x, y), then presses the left button there and holds it for a frame.</summary>
    public void Press(int x, int y)
    {
        // One frame with the button up and then one with it down gives the up-to-down change that
        // GetMouseButtonDown needs.
        Frames(CellPoint(x, y), false, 1);
        Frames(CellPoint(x, y), true, 1);
    }

    /// <summary>Releases the button where the mouse is, then lets the view handle what followed.</summary>
    public void Release()
    {
        // Releasing where the mouse already is gives the down-to-up change that GetMouseButtonUp
        // detects.
        Frames(Input.mousePosition, false, 1);
        Settle();
    }

    void Drag(int x1, int y1, int x2, int y2)
    {
        Press(x1, y1);
        int x = x1, y = y1;
        // The path moves along x first, then along y, one cell per step. For example, (1,1) to
        // (3,2) visits (2,1), (3,1) and then (3,2).
        while (x != x2 || y != y2)
        {
            if (x != x2) x += Math.Sign(x2 - x);
            else y += Math.Sign(y2 - y);
            Frames(CellPoint(x, y), true, FramesPerCell);
        }
        Release();
    }

    void Pick(string name)
    {
        GameObject model = GameObject.Find(name);
        // Only the editor scene has a models camera. In the game scene, or for an unknown name,
        // the ArgumentOutOfRangeException becomes a usage line.
        if (model == null || Scene.ModelsCamera == null)
            throw new ArgumentOutOfRangeException(nameof(name), "no palette model " + name);
        Vector3 eye = Scene.ModelsCamera.transform.position;
        Vector3 world = model.transform.position;
        // Palette points are measured from the models camera rather than the main camera, so they
        // fall where no board tile is seen.
        Frames(new Vector3(world.x - eye.x, world.z - eye.z, 0), false, 1);
        Frames(new Vector3(world.x - eye.x, world.z - eye.z, 0), true, 1);
        Release();
    }

    /// <summary>
    /// Runs frames until the view has handled its events and no fade is running; two at least, so
    /// that the GUI shows what a click changed.
    /// </summary>
    public void Settle()
    {
        int frames = 0;
        do
        {
            SceneRunner.Frame();
            frames++;
        } while (frames < 2 || frames < MaxSettleFrames && ((Scene.View.IsProcess && SceneRunner.Running(Scene.View)) || Scene.View.GetComponent<iTween>() != null));
    }

    Vector2 Center(int number)
    {
        Rect rect = SceneRunner.controls[number].Rect;
        // The centre of the control's rect is where the click lands. For example, a rect at
        // (10,20) of size 100x30 gives (60,35).
        return new Vector2(rect.x + rect.width / 2, rect.y + rect.height / 2);
    }

    string Controls()
    {
        var text = new StringBuilder();
        for (int i = 0; i < SceneRunner.controls.Count; i++)
        {
            GuiControl control = SceneRunner.controls[i];
            text.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0,3} {1,-9} ({2},{3} {4}x{5}) {6}", i, control.Kind, control.Rect.x, control.Rect.y, control.Rect.width, control.Rect.height, control.Text));
        }
        return text.ToString();
    }

    static string Text(string objectName)
    {
        GameObject go = GameObject.Find(objectName);
        // A missing HUD object reads as an empty string, so its field prints blank.
        return go == null ? string.Empty : go.GetComponent<SpriteText>().Text;
    }

    /// <summary>The board as the scene shows it, the HUD, and what happened since the last screen.</summary>
    public string Screen()
    {
        GameEngine model = GameManager.Instance.Model;
        // The grid is indexed [x, y], with x running over Length and y over Width.
        var cells = new string[model.Length, model.Width];
        var legend = new StringBuilder();
        Vector3 begin = Scene.View.beginPosition.position;
        foreach (GameObject go in SceneRunner.ActiveObjects())
        {
            GridInfo tile = go.GetComponent<GridInfo>();
            if (tile != null && tile.x < model.Length && tile.y < model.Width)
            {
                Color color = go.GetComponent<MeshRenderer>().sharedMaterial.color;
                // A tile coloured red (r 1, g 0) shows "E", one with r and g both 0 shows "#", and
                // any other shows ".".
                cells[tile.x, tile.y] = color.r == 1 && color.g == 0 ? "E" : color.r == 0 && color.g == 0 ? "#" : ".";
            }
        }
        char letter = 'a';
        foreach (GameObject go in SceneRunner.ActiveObjects())
        {
            ModelInfo info = go.GetComponent<ModelInfo>();
            // Only models parented to the view are drawn, so palette models are left out.
            if (info == null || go.transform.parent != Scene.View.transform) continue;
            Material material = go.GetComponent<MeshRenderer>().sharedMaterial;
            bool highlighted = material.color.r == 1f && material.color.g == 0.6f;
            // A model extends along its rotated local +x axis, and a mainly x-ward axis counts as
            // horizontal.
            Vector3 along = go.transform.rotation * new Vector3(1, 0, 0);
            // Board y grows as world z falls. With begin at (0,0,0), a model at (2,0,-3) sits at
            // (2,3).
            int x = Mathf.RoundToInt(go.transform.position.x - begin.x), y = Mathf.RoundToInt(begin.z - go.transform.position.z);
            legend.AppendLine(string.Format("  {0} {1} at ({2},{3}) {4}{5}{6}", letter, go.name.Replace("(Clone)", string.Empty), x, y,
                Math.Abs(along.x) > 0.5f ? "horizontal" : "vertical", highlighted ? ", highlighted" : string.Empty,
                material.mainTexture != null ? ", texture " + material.mainTexture.name : string.Empty));
            // Each cell the model covers gets its letter, which replaces the tile's mark.
            for (int i = 0; i < info.length; i++)
            {
                Vector3 cell = go.transform.position + along * i;
                int cx = Mathf.RoundToInt(cell.x - begin.x), cy = Mathf.RoundToInt(begin.z - cell.z);
                if (cx >= 0 && cx < model.Length && cy >= 0 && cy < model.Width) cells[cx, cy] = letter.ToString();
            }
            letter++;
        }

        var screen = new StringBuilder("   ");
        for (int x = 0; x < model.Length; x++) screen.Append(" " + x);
        screen.AppendLine();
        for (int y = 0; y < model.Width; y++)
        {
            screen.Append(string.Format("{0,2} ", y));
            for (int x = 0; x < model.Length; x++) screen.Append(" " + (cells[x, y] ?? " "));
            screen.AppendLine();
        }
        screen.Append(legend);
        // The selection line is printed only when the engine finds a point for the selected
        // object's parent.
        if (GameEngine.SelectedObject != null && model.FindPointForLevelObject(GameEngine.SelectedObject.Parent) is Point selected)
            screen.AppendLine("selected: " + GameEngine.SelectedObject.Name + " at " + selected);
        screen.AppendLine(string.Join(" | ", Text("Level_text"), Text("Turn_text"), Text("Time_text"), "targets " + Text("G_text") + " " + Text("S_text") + " " + Text("B_text")));
        // The win text and the medal belong to the finish menu.
        bool finishShown = GameObject.Find(Scene.FinishMenu.name) != null;
        // Line breaks written as "\n\r" are printed as " / " to keep the win text on one line.
        if (finishShown && Text("win_text").Length > 0) screen.AppendLine("win text: " + Text("win_text").Replace("\n\r", " / "));
        if (finishShown && Scene.MedalPlane.GetComponent<MeshRenderer>().enabled)
            screen.AppendLine("medal: " + Scene.MedalPlane.GetComponent<MeshRenderer>().sharedMaterial.name);
        var boxes = new List<string>();
        foreach (GuiControl control in SceneRunner.controls)
            if (control.Kind == "Box" && control.Text.Length > 0) boxes.Add(control.Text);
        if (boxes.Count > 0) screen.AppendLine("gui: " + string.Join(", ", boxes));
        foreach (string entry in SceneRunner.journal) screen.AppendLine("* " + entry);
        foreach (string entry in SceneRunner.log) screen.AppendLine("log: " + entry);
        // Clearing both lists means the next screen reports only what happened after this one.
        SceneRunner.journal.Clear();
        SceneRunner.log.Clear();
        return screen.ToString();
    }
}
