/*
 * Holds 44 puzzle layouts in a static table, builds a GameEngine grid from one of them and
 * connects it to the view. Awake publishes the instance and fills the table through LoadAllLevels,
 * so Start can call LoadALevel with Menu.LVL and pass the resulting Model to Init, which prepares
 * the view, registers its handler and starts the game. Each layout is a list of pieces with
 * 1-based x and y, a piece name and a dir flag. LoadALevel turns these into LevelObject sizes,
 * kinds and orientations, after locking every tile with second index 0 and marking one of them as
 * the exit. LoadMedals copies one entry's three medal thresholds into static Welcome fields. OnGUI
 * can draw a grid of debug buttons that select pieces or turn tiles on the live Model.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Xml.Serialization;
using System;

/// <summary>
/// A Unity component with two kinds of state. The static levels table and Instance belong to the
/// type, while Model, view and the debug settings belong to the scene object. CreateModel builds a
/// fixed board by hand without reading the table.
/// </summary>
public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Must be assigned before Start runs. Init calls view.Init and reads view.Handler, and OnGUI
    /// reads view.IsProcess whenever debug is on, so a missing view makes both of them fail with an
    /// exception.
    /// </summary>
    public View view;
    public Controller controller;
    /// <summary>
    /// Screen offset, in GUI pixels, of the top-left debug button. OnGUI adds j * tileSize + 5
    /// horizontally and i * tileSize + 5 vertically to it for each cell.
    /// </summary>
    public Vector2 debugInfoPosition;
    /// <summary>
    /// LoadALevel and CreateModel replace this with a new engine rather than updating it, and Init
    /// then stores whatever engine it is given. OnGUI checks it for null because it stays null
    /// until one of these runs.
    /// </summary>
    public GameEngine Model { get; private set; }
    /// <summary>
    /// Gates the whole OnGUI grid. With false, nothing is drawn and view.IsProcess is not read
    /// there.
    /// </summary>
    public bool debug = true;
    /// <summary>
    /// Side length of each debug button and the step between neighbouring buttons. With the default
    /// 25, the button for j = 2 starts at debugInfoPosition.x + 55.
    /// </summary>
    public float tileSize = 25;
    /// <summary>
    /// Set in Awake to the GameManager woken most recently. It is null before any Awake has run.
    /// </summary>
    public static GameManager Instance { get; private set; }

    /// <summary>
    /// Indexed 0..43, and LoadALevel reads it as level number minus one. Because it is static,
    /// every GameManager shares it and LoadMedals can read it without an instance. Until
    /// LoadAllLevels runs, each entry keeps its default: zero medals, obj_nr 0 and objs null.
    /// </summary>
    static private level[] levels = new level[44];


    /// <summary>
    /// Unity runs this before Start, so the table is filled before Start loads a level from it.
    /// Each Awake rebuilds every entry with new objs arrays, so a second GameManager rewrites the
    /// shared table with the same data and takes over Instance.
    /// </summary>
    void Awake()
    {
        Instance = this;
        LoadAllLevels();
    }

    /// <summary>
    /// n indexes the table directly, while LoadALevel subtracts one first, so n = 0 yields the
    /// thresholds LoadALevel uses for level number 1. Valid n is 0..43, and any other value throws
    /// IndexOutOfRangeException. If called before any Awake has filled the table, it copies three
    /// zeros.
    /// </summary>
    static public void LoadMedals(int n)
    {
        // The values are copied already rounded. For entry 0 this sets g to 17, s to 20 and b to
        // 23.
        Welcome.g = levels[n].gold;
        Welcome.s = levels[n].silver;
        Welcome.b = levels[n].bronze;
    }

    /// <summary>
    /// One piece of a layout. x and y are 1-based grid positions, 1..6 in the table, and LoadALevel
    /// passes y - 1 and x unchanged to SetLevelObject. pre is the piece name, which decides both
    /// its length and its kind. dir 0 means horizontal and any other value means vertical.
    /// </summary>
    public struct obj
    {
        public int x;
        public int y;
        public string pre;
        public int dir;
    }

    /// <summary>
    /// One layout: three medal thresholds plus obj_nr pieces. obj_nr must not exceed objs.Length,
    /// because LoadALevel loops up to obj_nr and indexes objs with it. In this table, every entry
    /// sets it equal to the array length.
    /// </summary>
    public struct level
    {
        public int gold;
        public int silver;
        public int bronze;
        public int obj_nr;
        public obj[] objs;
    }

    /// <summary>
    /// Writes the whole table in place. This works because levels is an array of structs:
    /// levels[k].gold = ... assigns into the stored element itself, whereas the same statement
    /// through a List&lt;level&gt; indexer would not compile. Entries 40..43 are written first and
    /// 0..39 after; each entry is written separately, so the order does not change the result.
    /// </summary>
    public void LoadAllLevels()
    {
        // Entries 40..43, level numbers 41..44, are four identical one-piece layouts. The single
        // LIFT at x 2, y 3 with dir 1 becomes a 1 by 2 vertical MyCar placed with
        // SetLevelObject(2, 2, ...).
        levels[40].obj_nr = 1;
        // The array is sized with a literal 1 here rather than from obj_nr, so the two must be
        // kept equal by hand.
        levels[40].objs = new obj[(1)];
        levels[40].objs[0].x = 2;
        levels[40].objs[0].y = 3;
        levels[40].objs[0].pre = "LIFT";
        levels[40].objs[0].dir = 1;


        // Unlike entries 0..39, these three thresholds are literals and are not derived from gold.
        levels[40].gold = 3;
        levels[40].silver = 4;
        levels[40].bronze = 6;

        // Same layout and thresholds as entry 40. Each of these four blocks is separate, so
        // editing one does not change the others.
        levels[41].obj_nr = 1;
        levels[41].objs = new obj[(1)];
        levels[41].objs[0].x = 2;
        levels[41].objs[0].y = 3;
        levels[41].objs[0].pre = "LIFT";
        levels[41].objs[0].dir = 1;


        levels[41].gold = 3;
        levels[41].silver = 4;
        levels[41].bronze = 6;

        // Entry 42, level number 43, repeats entry 40 field for field.
        levels[42].obj_nr = 1;
        levels[42].objs = new obj[(1)];
        levels[42].objs[0].x = 2;
        levels[42].objs[0].y = 3;
        levels[42].objs[0].pre = "LIFT";
        levels[42].objs[0].dir = 1;


        levels[42].gold = 3;
        levels[42].silver = 4;
        levels[42].bronze = 6;

        // Entry 43, level number 44, is the highest index LoadALevel accepts. It also repeats
        // entry 40.
        levels[43].obj_nr = 1;
        levels[43].objs = new obj[(1)];
        levels[43].objs[0].x = 2;
        levels[43].objs[0].y = 3;
        levels[43].objs[0].pre = "LIFT";
        levels[43].objs[0].dir = 1;


        levels[43].gold = 3;
        levels[43].silver = 4;
        levels[43].bronze = 6;

        // Entry 0 is level number 1. Silver is gold plus 15% and bronze is gold plus 35%, each
        // rounded to the nearest int: 17 + 2.55 = 19.55 gives 20, and 17 + 5.95 = 22.95 gives 23.
        // Gold must be stored first because both following lines read it.
        levels[0].gold = 17;
        levels[0].silver = Mathf.RoundToInt(levels[0].gold + (0.15f * levels[0].gold));
        levels[0].bronze = Mathf.RoundToInt(levels[0].gold + (0.35f * levels[0].gold));
        levels[0].obj_nr = 8;
        // Sizing objs from obj_nr keeps the count and the array in step. The eight blocks below
        // fill indices 0..7, and writing a ninth index would throw.
        levels[0].objs = new obj[(levels[0].obj_nr)];
        // Traced through LoadALevel: L3_T1 is not in the two-cell name list, so its length is 3.
        // dir 0 keeps width 1, giving a 3 by 1 horizontal Enemy placed with SetLevelObject(0, 1,
        // ...), since y 1 becomes 0.
        levels[0].objs[0].x = 1;
        levels[0].objs[0].y = 1;
        levels[0].objs[0].pre = "L3_T1";
        levels[0].objs[0].dir = 0;

        levels[0].objs[1].x = 1;
        levels[0].objs[1].y = 5;
        levels[0].objs[1].pre = "L2_T2";
        levels[0].objs[1].dir = 1;

        levels[0].objs[2].x = 2;
        levels[0].objs[2].y = 6;
        levels[0].objs[2].pre = "L3_T3";
        levels[0].objs[2].dir = 1;

        levels[0].objs[3].x = 3;
        levels[0].objs[3].y = 2;
        levels[0].objs[3].pre = "L3_T4";
        levels[0].objs[3].dir = 0;

        // The LIFT gets length 2, and dir 1 swaps that into length 1, width 2. The result is a
        // vertical MyCar placed with SetLevelObject(2, 4, ...).
        levels[0].objs[4].x = 4;
        levels[0].objs[4].y = 3;
        levels[0].objs[4].pre = "LIFT";
        levels[0].objs[4].dir = 1;

        levels[0].objs[5].x = 5;
        levels[0].objs[5].y = 1;
        levels[0].objs[5].pre = "L2_T5";
        levels[0].objs[5].dir = 1;

        levels[0].objs[6].x = 6;
        levels[0].objs[6].y = 2;
        levels[0].objs[6].pre = "L3_T3";
        levels[0].objs[6].dir = 0;

        levels[0].objs[7].x = 6;
        levels[0].objs[7].y = 5;
        levels[0].objs[7].pre = "L2_T4";
        levels[0].objs[7].dir = 0;

        // Entry 1, level number 2: gold 15 gives silver round(17.25) = 17 and bronze round(20.25)
        // = 20.
        levels[1].gold = 15;
        levels[1].silver = Mathf.RoundToInt(levels[1].gold + (0.15f * levels[1].gold));
        levels[1].bronze = Mathf.RoundToInt(levels[1].gold + (0.35f * levels[1].gold));
        levels[1].obj_nr = 11;
        levels[1].objs = new obj[(levels[1].obj_nr)];
        // L3_T5 with dir 1 becomes length 1, width 3, a vertical Enemy placed with
        // SetLevelObject(0, 1, ...).
        levels[1].objs[0].x = 1;
        levels[1].objs[0].y = 1;
        levels[1].objs[0].pre = "L3_T5";
        levels[1].objs[0].dir = 1;

        levels[1].objs[1].x = 1;
        levels[1].objs[1].y = 2;
        levels[1].objs[1].pre = "L3_T4";
        levels[1].objs[1].dir = 0;

        levels[1].objs[2].x = 1;
        levels[1].objs[2].y = 5;
        levels[1].objs[2].pre = "L2_T3";
        levels[1].objs[2].dir = 1;

        levels[1].objs[3].x = 2;
        levels[1].objs[3].y = 3;
        levels[1].objs[3].pre = "L2_T1";
        levels[1].objs[3].dir = 0;

        levels[1].objs[4].x = 2;
        levels[1].objs[4].y = 6;
        levels[1].objs[4].pre = "L2_T2";
        levels[1].objs[4].dir = 1;

        levels[1].objs[5].x = 3;
        levels[1].objs[5].y = 2;
        levels[1].objs[5].pre = "L2_T5";
        levels[1].objs[5].dir = 0;

        levels[1].objs[6].x = 4;
        levels[1].objs[6].y = 4;
        levels[1].objs[6].pre = "L3_T1";
        levels[1].objs[6].dir = 1;

        levels[1].objs[7].x = 4;
        levels[1].objs[7].y = 5;
        levels[1].objs[7].pre = "L2_T2";
        levels[1].objs[7].dir = 0;

        // The LIFT here is objs[8]. With x 5 it is placed by SetLevelObject(2, 5, ...).
        levels[1].objs[8].x = 5;
        levels[1].objs[8].y = 3;
        levels[1].objs[8].pre = "LIFT";
        levels[1].objs[8].dir = 1;

        levels[1].objs[9].x = 5;
        levels[1].objs[9].y = 6;
        levels[1].objs[9].pre = "L2_T4";
        levels[1].objs[9].dir = 1;

        levels[1].objs[10].x = 6;
        levels[1].objs[10].y = 1;
        levels[1].objs[10].pre = "L2_T3";
        levels[1].objs[10].dir = 0;

        // Entry 2, level number 3: gold 38 gives silver round(43.7) = 44 and bronze round(51.3) =
        // 51. It has six pieces, the fewest among entries 0..39.
        levels[2].gold = 38;
        levels[2].silver = Mathf.RoundToInt(levels[2].gold + (0.15f * levels[2].gold));
        levels[2].bronze = Mathf.RoundToInt(levels[2].gold + (0.35f * levels[2].gold));
        levels[2].obj_nr = 6;
        levels[2].objs = new obj[(levels[2].obj_nr)];
        // L3_T6 at y 4 with dir 0 becomes a 3 by 1 horizontal Enemy placed with SetLevelObject(3,
        // 1, ...).
        levels[2].objs[0].x = 1;
        levels[2].objs[0].y = 4;
        levels[2].objs[0].pre = "L3_T6";
        levels[2].objs[0].dir = 0;

        levels[2].objs[1].x = 3;
        levels[2].objs[1].y = 3;
        levels[2].objs[1].pre = "L3_T3";
        levels[2].objs[1].dir = 0;

        levels[2].objs[2].x = 3;
        levels[2].objs[2].y = 6;
        levels[2].objs[2].pre = "L2_T2";
        levels[2].objs[2].dir = 1;

        levels[2].objs[3].x = 4;
        levels[2].objs[3].y = 4;
        levels[2].objs[3].pre = "L2_T4";
        levels[2].objs[3].dir = 1;

        levels[2].objs[4].x = 5;
        levels[2].objs[4].y = 5;
        levels[2].objs[4].pre = "L2_T1";
        levels[2].objs[4].dir = 0;

        // The LIFT comes last in this array, after a piece with a larger x. Pieces are placed in
        // array order, not sorted by position.
        levels[2].objs[5].x = 4;
        levels[2].objs[5].y = 3;
        levels[2].objs[5].pre = "LIFT";
        levels[2].objs[5].dir = 1;

        // Entry 3, level number 4: gold 23 gives silver round(26.45) = 26 and bronze round(31.05)
        // = 31.
        levels[3].gold = 23;
        levels[3].silver = Mathf.RoundToInt(levels[3].gold + (0.15f * levels[3].gold));
        levels[3].bronze = Mathf.RoundToInt(levels[3].gold + (0.35f * levels[3].gold));
        levels[3].obj_nr = 7;
        levels[3].objs = new obj[(levels[3].obj_nr)];
        levels[3].objs[0].x = 1;
        levels[3].objs[0].y = 4;
        levels[3].objs[0].pre = "L3_T2";
        levels[3].objs[0].dir = 1;

        // L2_T4 is in the two-cell list, so with dir 0 it becomes 2 by 1 horizontal, placed with
        // SetLevelObject(4, 1, ...).
        levels[3].objs[1].x = 1;
        levels[3].objs[1].y = 5;
        levels[3].objs[1].pre = "L2_T4";
        levels[3].objs[1].dir = 0;

        levels[3].objs[2].x = 2;
        levels[3].objs[2].y = 6;
        levels[3].objs[2].pre = "L3_T6";
        levels[3].objs[2].dir = 1;

        levels[3].objs[3].x = 3;
        levels[3].objs[3].y = 1;
        levels[3].objs[3].pre = "L3_T1";
        levels[3].objs[3].dir = 0;

        levels[3].objs[4].x = 4;
        levels[3].objs[4].y = 4;
        levels[3].objs[4].pre = "L2_T3";
        levels[3].objs[4].dir = 0;

        levels[3].objs[5].x = 6;
        levels[3].objs[5].y = 1;
        levels[3].objs[5].pre = "L3_T5";
        levels[3].objs[5].dir = 0;

        levels[3].objs[6].x = 4;
        levels[3].objs[6].y = 3;
        levels[3].objs[6].pre = "LIFT";
        levels[3].objs[6].dir = 1;

        // Entry 4, level number 5: gold 19 gives silver round(21.85) = 22 and bronze round(25.65)
        // = 26.
        levels[4].gold = 19;
        levels[4].silver = Mathf.RoundToInt(levels[4].gold + (0.15f * levels[4].gold));
        levels[4].bronze = Mathf.RoundToInt(levels[4].gold + (0.35f * levels[4].gold));
        levels[4].obj_nr = 11;
        levels[4].objs = new obj[(levels[4].obj_nr)];
        // This piece and the next share the name L2_T5. Names are passed through unchanged, so one
        // layout can hold several pieces with the same pre. This one goes to SetLevelObject(0, 1,
        // ...) and the next to (2, 1, ...).
        levels[4].objs[0].x = 1;
        levels[4].objs[0].y = 1;
        levels[4].objs[0].pre = "L2_T5";
        levels[4].objs[0].dir = 0;

        levels[4].objs[1].x = 1;
        levels[4].objs[1].y = 3;
        levels[4].objs[1].pre = "L2_T5";
        levels[4].objs[1].dir = 0;

        levels[4].objs[2].x = 1;
        levels[4].objs[2].y = 5;
        levels[4].objs[2].pre = "L2_T1";
        levels[4].objs[2].dir = 1;

        levels[4].objs[3].x = 1;
        levels[4].objs[3].y = 6;
        levels[4].objs[3].pre = "L2_T6";
        levels[4].objs[3].dir = 1;

        levels[4].objs[4].x = 2;
        levels[4].objs[4].y = 2;
        levels[4].objs[4].pre = "L3_T4";
        levels[4].objs[4].dir = 0;

        levels[4].objs[5].x = 3;
        levels[4].objs[5].y = 1;
        levels[4].objs[5].pre = "L3_T2";
        levels[4].objs[5].dir = 0;

        levels[4].objs[6].x = 3;
        levels[4].objs[6].y = 4;
        levels[4].objs[6].pre = "L3_T3";
        levels[4].objs[6].dir = 1;

        levels[4].objs[7].x = 5;
        levels[4].objs[7].y = 1;
        levels[4].objs[7].pre = "L2_T6";
        levels[4].objs[7].dir = 1;

        levels[4].objs[8].x = 6;
        levels[4].objs[8].y = 2;
        levels[4].objs[8].pre = "L3_T5";
        levels[4].objs[8].dir = 0;

        levels[4].objs[9].x = 6;
        levels[4].objs[9].y = 5;
        levels[4].objs[9].pre = "L2_T2";
        levels[4].objs[9].dir = 0;

        levels[4].objs[10].x = 4;
        levels[4].objs[10].y = 3;
        levels[4].objs[10].pre = "LIFT";
        levels[4].objs[10].dir = 1;

        // Entry 5, level number 6, has the same gold 19 as entry 4, so the same silver 22 and
        // bronze 26.
        levels[5].gold = 19;
        levels[5].silver = Mathf.RoundToInt(levels[5].gold + (0.15f * levels[5].gold));
        levels[5].bronze = Mathf.RoundToInt(levels[5].gold + (0.35f * levels[5].gold));
        levels[5].obj_nr = 11;
        levels[5].objs = new obj[(levels[5].obj_nr)];
        levels[5].objs[0].x = 1;
        levels[5].objs[0].y = 2;
        levels[5].objs[0].pre = "L3_T1";
        levels[5].objs[0].dir = 0;

        levels[5].objs[1].x = 1;
        levels[5].objs[1].y = 6;
        levels[5].objs[1].pre = "L3_T5";
        levels[5].objs[1].dir = 1;

        levels[5].objs[2].x = 2;
        levels[5].objs[2].y = 2;
        levels[5].objs[2].pre = "L3_T4";
        levels[5].objs[2].dir = 0;

        levels[5].objs[3].x = 3;
        levels[5].objs[3].y = 1;
        levels[5].objs[3].pre = "L2_T6";
        levels[5].objs[3].dir = 0;

        levels[5].objs[4].x = 3;
        levels[5].objs[4].y = 3;
        levels[5].objs[4].pre = "L3_T5";
        levels[5].objs[4].dir = 0;

        // The LIFT sits at index 5 here. Its position in the array does not affect its type, which
        // comes from the name alone.
        levels[5].objs[5].x = 4;
        levels[5].objs[5].y = 3;
        levels[5].objs[5].pre = "LIFT";
        levels[5].objs[5].dir = 1;

        levels[5].objs[6].x = 4;
        levels[5].objs[6].y = 4;
        levels[5].objs[6].pre = "L2_T2";
        levels[5].objs[6].dir = 0;

        levels[5].objs[7].x = 5;
        levels[5].objs[7].y = 1;
        levels[5].objs[7].pre = "L2_T1";
        levels[5].objs[7].dir = 1;

        levels[5].objs[8].x = 5;
        levels[5].objs[8].y = 2;
        levels[5].objs[8].pre = "L2_T6";
        levels[5].objs[8].dir = 1;

        levels[5].objs[9].x = 5;
        levels[5].objs[9].y = 4;
        levels[5].objs[9].pre = "L2_T5";
        levels[5].objs[9].dir = 1;

        levels[5].objs[10].x = 6;
        levels[5].objs[10].y = 5;
        levels[5].objs[10].pre = "L2_T2";
        levels[5].objs[10].dir = 0;

        // Entry 6, level number 7: gold 23 gives 26 and 31, the same as entry 3.
        levels[6].gold = 23;
        levels[6].silver = Mathf.RoundToInt(levels[6].gold + (0.15f * levels[6].gold));
        levels[6].bronze = Mathf.RoundToInt(levels[6].gold + (0.35f * levels[6].gold));
        levels[6].obj_nr = 9;
        levels[6].objs = new obj[(levels[6].obj_nr)];
        // L2_T6 at y 1 with dir 0 becomes 2 by 1, placed with SetLevelObject(0, 1, ...). objs[8]
        // repeats the name at x 5.
        levels[6].objs[0].x = 1;
        levels[6].objs[0].y = 1;
        levels[6].objs[0].pre = "L2_T6";
        levels[6].objs[0].dir = 0;

        levels[6].objs[1].x = 1;
        levels[6].objs[1].y = 3;
        levels[6].objs[1].pre = "L2_T4";
        levels[6].objs[1].dir = 0;

        levels[6].objs[2].x = 2;
        levels[6].objs[2].y = 1;
        levels[6].objs[2].pre = "L2_T2";
        levels[6].objs[2].dir = 0;

        levels[6].objs[3].x = 3;
        levels[6].objs[3].y = 1;
        levels[6].objs[3].pre = "L2_T1";
        levels[6].objs[3].dir = 1;

        levels[6].objs[4].x = 3;
        levels[6].objs[4].y = 2;
        levels[6].objs[4].pre = "L2_T3";
        levels[6].objs[4].dir = 0;

        levels[6].objs[5].x = 3;
        levels[6].objs[5].y = 4;
        levels[6].objs[5].pre = "L2_T5";
        levels[6].objs[5].dir = 1;

        levels[6].objs[6].x = 3;
        levels[6].objs[6].y = 5;
        levels[6].objs[6].pre = "L2_T4";
        levels[6].objs[6].dir = 0;

        levels[6].objs[7].x = 4;
        levels[6].objs[7].y = 3;
        levels[6].objs[7].pre = "LIFT";
        levels[6].objs[7].dir = 1;

        levels[6].objs[8].x = 5;
        levels[6].objs[8].y = 1;
        levels[6].objs[8].pre = "L2_T6";
        levels[6].objs[8].dir = 0;

        // Entry 7, level number 8: gold 23 again gives 26 and 31. Its 14 pieces tie with entry 14
        // for the most in the table, so objs indices run 0..13.
        levels[7].gold = 23;
        levels[7].silver = Mathf.RoundToInt(levels[7].gold + (0.15f * levels[7].gold));
        levels[7].bronze = Mathf.RoundToInt(levels[7].gold + (0.35f * levels[7].gold));
        levels[7].obj_nr = 14;
        levels[7].objs = new obj[(levels[7].obj_nr)];
        levels[7].objs[0].x = 1;
        levels[7].objs[0].y = 1;
        levels[7].objs[0].pre = "L3_T2";
        levels[7].objs[0].dir = 0;

        levels[7].objs[1].x = 1;
        levels[7].objs[1].y = 4;
        levels[7].objs[1].pre = "L2_T1";
        levels[7].objs[1].dir = 1;

        levels[7].objs[2].x = 1;
        levels[7].objs[2].y = 5;
        levels[7].objs[2].pre = "L3_T6";
        levels[7].objs[2].dir = 1;

        levels[7].objs[3].x = 1;
        levels[7].objs[3].y = 6;
        levels[7].objs[3].pre = "L3_T3";
        levels[7].objs[3].dir = 1;

        levels[7].objs[4].x = 2;
        levels[7].objs[4].y = 1;
        levels[7].objs[4].pre = "L2_T5";
        levels[7].objs[4].dir = 1;

        levels[7].objs[5].x = 2;
        levels[7].objs[5].y = 2;
        levels[7].objs[5].pre = "L2_T4";
        levels[7].objs[5].dir = 0;

        levels[7].objs[6].x = 3;
        levels[7].objs[6].y = 2;
        levels[7].objs[6].pre = "L2_T1";
        levels[7].objs[6].dir = 1;

        levels[7].objs[7].x = 4;
        levels[7].objs[7].y = 3;
        levels[7].objs[7].pre = "L2_T6";
        levels[7].objs[7].dir = 0;

        levels[7].objs[8].x = 4;
        levels[7].objs[8].y = 5;
        levels[7].objs[8].pre = "L2_T2";
        levels[7].objs[8].dir = 0;

        levels[7].objs[9].x = 5;
        levels[7].objs[9].y = 3;
        levels[7].objs[9].pre = "LIFT";
        levels[7].objs[9].dir = 1;

        levels[7].objs[10].x = 5;
        levels[7].objs[10].y = 4;
        levels[7].objs[10].pre = "L2_T5";
        levels[7].objs[10].dir = 1;

        levels[7].objs[11].x = 5;
        levels[7].objs[11].y = 5;
        levels[7].objs[11].pre = "L2_T6";
        levels[7].objs[11].dir = 1;

        levels[7].objs[12].x = 5;
        levels[7].objs[12].y = 6;
        levels[7].objs[12].pre = "L2_T3";
        levels[7].objs[12].dir = 1;

        // The last index, 13, is placed at x 3, y 3, after pieces at x 5. L2_T4 with dir 0 becomes
        // 2 by 1 at SetLevelObject(2, 3, ...).
        levels[7].objs[13].x = 3;
        levels[7].objs[13].y = 3;
        levels[7].objs[13].pre = "L2_T4";
        levels[7].objs[13].dir = 0;

        // Entry 8, level number 9: gold 18 gives silver round(20.7) = 21 and bronze round(24.3) =
        // 24.
        levels[8].gold = 18;
        levels[8].silver = Mathf.RoundToInt(levels[8].gold + (0.15f * levels[8].gold));
        levels[8].bronze = Mathf.RoundToInt(levels[8].gold + (0.35f * levels[8].gold));
        levels[8].obj_nr = 12;
        levels[8].objs = new obj[(levels[8].obj_nr)];
        levels[8].objs[0].x = 1;
        levels[8].objs[0].y = 1;
        levels[8].objs[0].pre = "L2_T5";
        levels[8].objs[0].dir = 1;

        levels[8].objs[1].x = 1;
        levels[8].objs[1].y = 2;
        levels[8].objs[1].pre = "L2_T3";
        levels[8].objs[1].dir = 1;

        levels[8].objs[2].x = 1;
        levels[8].objs[2].y = 3;
        levels[8].objs[2].pre = "L2_T1";
        levels[8].objs[2].dir = 0;

        levels[8].objs[3].x = 1;
        levels[8].objs[3].y = 5;
        levels[8].objs[3].pre = "L2_T2";
        levels[8].objs[3].dir = 0;

        levels[8].objs[4].x = 2;
        levels[8].objs[4].y = 3;
        levels[8].objs[4].pre = "L3_T4";
        levels[8].objs[4].dir = 0;

        levels[8].objs[5].x = 3;
        levels[8].objs[5].y = 1;
        levels[8].objs[5].pre = "L2_T6";
        levels[8].objs[5].dir = 1;

        levels[8].objs[6].x = 3;
        levels[8].objs[6].y = 2;
        levels[8].objs[6].pre = "L2_T5";
        levels[8].objs[6].dir = 0;

        levels[8].objs[7].x = 3;
        levels[8].objs[7].y = 4;
        levels[8].objs[7].pre = "L3_T1";
        levels[8].objs[7].dir = 1;

        levels[8].objs[8].x = 4;
        levels[8].objs[8].y = 5;
        levels[8].objs[8].pre = "L2_T2";
        levels[8].objs[8].dir = 0;

        levels[8].objs[9].x = 5;
        levels[8].objs[9].y = 1;
        levels[8].objs[9].pre = "L2_T5";
        levels[8].objs[9].dir = 0;

        levels[8].objs[10].x = 5;
        levels[8].objs[10].y = 3;
        levels[8].objs[10].pre = "LIFT";
        levels[8].objs[10].dir = 1;

        // L3_T6 at x 6, y 4 with dir 0 becomes 3 by 1 horizontal, placed with SetLevelObject(3, 6,
        // ...).
        levels[8].objs[11].x = 6;
        levels[8].objs[11].y = 4;
        levels[8].objs[11].pre = "L3_T6";
        levels[8].objs[11].dir = 0;

        // Entry 9, level number 10: gold 33 gives silver round(37.95) = 38 and bronze round(44.55)
        // = 45.
        levels[9].gold = 33;
        levels[9].silver = Mathf.RoundToInt(levels[9].gold + (0.15f * levels[9].gold));
        levels[9].bronze = Mathf.RoundToInt(levels[9].gold + (0.35f * levels[9].gold));
        levels[9].obj_nr = 12;
        levels[9].objs = new obj[(levels[9].obj_nr)];
        levels[9].objs[0].x = 1;
        levels[9].objs[0].y = 1;
        levels[9].objs[0].pre = "L2_T4";
        levels[9].objs[0].dir = 1;

        // L3_T2 with dir 0 becomes 3 by 1 horizontal, placed with SetLevelObject(1, 1, ...).
        levels[9].objs[1].x = 1;
        levels[9].objs[1].y = 2;
        levels[9].objs[1].pre = "L3_T2";
        levels[9].objs[1].dir = 0;

        levels[9].objs[2].x = 1;
        levels[9].objs[2].y = 5;
        levels[9].objs[2].pre = "L2_T5";
        levels[9].objs[2].dir = 1;

        levels[9].objs[3].x = 1;
        levels[9].objs[3].y = 6;
        levels[9].objs[3].pre = "L2_T1";
        levels[9].objs[3].dir = 1;

        levels[9].objs[4].x = 3;
        levels[9].objs[4].y = 4;
        levels[9].objs[4].pre = "L3_T6";
        levels[9].objs[4].dir = 1;

        levels[9].objs[5].x = 3;
        levels[9].objs[5].y = 5;
        levels[9].objs[5].pre = "L2_T5";
        levels[9].objs[5].dir = 0;

        levels[9].objs[6].x = 4;
        levels[9].objs[6].y = 1;
        levels[9].objs[6].pre = "L2_T3";
        levels[9].objs[6].dir = 0;

        levels[9].objs[7].x = 4;
        levels[9].objs[7].y = 3;
        levels[9].objs[7].pre = "LIFT";
        levels[9].objs[7].dir = 1;

        levels[9].objs[8].x = 5;
        levels[9].objs[8].y = 1;
        levels[9].objs[8].pre = "L2_T1";
        levels[9].objs[8].dir = 1;

        levels[9].objs[9].x = 5;
        levels[9].objs[9].y = 2;
        levels[9].objs[9].pre = "L2_T6";
        levels[9].objs[9].dir = 1;

        levels[9].objs[10].x = 5;
        levels[9].objs[10].y = 6;
        levels[9].objs[10].pre = "L2_T5";
        levels[9].objs[10].dir = 1;

        levels[9].objs[11].x = 6;
        levels[9].objs[11].y = 3;
        levels[9].objs[11].pre = "L3_T2";
        levels[9].objs[11].dir = 0;

        // Entry 10, level number 11: gold 57 gives silver round(65.55) = 66 and bronze
        // round(76.95) = 77.
        levels[10].gold = 57;
        levels[10].silver = Mathf.RoundToInt(levels[10].gold + (0.15f * levels[10].gold));
        levels[10].bronze = Mathf.RoundToInt(levels[10].gold + (0.35f * levels[10].gold));
        levels[10].obj_nr = 8;
        levels[10].objs = new obj[(levels[10].obj_nr)];
        levels[10].objs[0].x = 1;
        levels[10].objs[0].y = 4;
        levels[10].objs[0].pre = "L3_T3";
        levels[10].objs[0].dir = 1;

        levels[10].objs[1].x = 1;
        levels[10].objs[1].y = 5;
        levels[10].objs[1].pre = "L2_T4";
        levels[10].objs[1].dir = 0;

        levels[10].objs[2].x = 2;
        levels[10].objs[2].y = 6;
        levels[10].objs[2].pre = "L3_T2";
        levels[10].objs[2].dir = 1;

        levels[10].objs[3].x = 3;
        levels[10].objs[3].y = 1;
        levels[10].objs[3].pre = "L3_T6";
        levels[10].objs[3].dir = 0;

        levels[10].objs[4].x = 4;
        levels[10].objs[4].y = 1;
        levels[10].objs[4].pre = "L2_T5";
        levels[10].objs[4].dir = 1;

        levels[10].objs[5].x = 4;
        levels[10].objs[5].y = 3;
        levels[10].objs[5].pre = "LIFT";
        levels[10].objs[5].dir = 1;

        levels[10].objs[6].x = 4;
        levels[10].objs[6].y = 4;
        levels[10].objs[6].pre = "L2_T4";
        levels[10].objs[6].dir = 0;

        // L3_T1 at x 6, y 1 with dir 0 becomes 3 by 1 horizontal, placed with SetLevelObject(0, 6,
        // ...).
        levels[10].objs[7].x = 6;
        levels[10].objs[7].y = 1;
        levels[10].objs[7].pre = "L3_T1";
        levels[10].objs[7].dir = 0;

        // Entry 11, level number 12: gold 34 gives silver round(39.1) = 39 and bronze round(45.9)
        // = 46.
        levels[11].gold = 34;
        levels[11].silver = Mathf.RoundToInt(levels[11].gold + (0.15f * levels[11].gold));
        levels[11].bronze = Mathf.RoundToInt(levels[11].gold + (0.35f * levels[11].gold));
        levels[11].obj_nr = 8;
        levels[11].objs = new obj[(levels[11].obj_nr)];
        levels[11].objs[0].x = 1;
        levels[11].objs[0].y = 1;
        levels[11].objs[0].pre = "L3_T3";
        levels[11].objs[0].dir = 0;

        levels[11].objs[1].x = 1;
        levels[11].objs[1].y = 4;
        levels[11].objs[1].pre = "L3_T6";
        levels[11].objs[1].dir = 1;

        levels[11].objs[2].x = 2;
        levels[11].objs[2].y = 5;
        levels[11].objs[2].pre = "L2_T2";
        levels[11].objs[2].dir = 0;

        levels[11].objs[3].x = 4;
        levels[11].objs[3].y = 1;
        levels[11].objs[3].pre = "L2_T4";
        levels[11].objs[3].dir = 1;

        levels[11].objs[4].x = 4;
        levels[11].objs[4].y = 2;
        levels[11].objs[4].pre = "L3_T1";
        levels[11].objs[4].dir = 0;

        levels[11].objs[5].x = 4;
        levels[11].objs[5].y = 6;
        levels[11].objs[5].pre = "L3_T5";
        levels[11].objs[5].dir = 1;

        // The LIFT here has x 5, so it is placed with SetLevelObject(2, 5, ...).
        levels[11].objs[6].x = 5;
        levels[11].objs[6].y = 3;
        levels[11].objs[6].pre = "LIFT";
        levels[11].objs[6].dir = 1;

        levels[11].objs[7].x = 6;
        levels[11].objs[7].y = 1;
        levels[11].objs[7].pre = "L2_T6";
        levels[11].objs[7].dir = 0;

        // Entry 12, level number 13: gold 33 gives 38 and 45, as in entry 9. It has 13 pieces,
        // indices 0..12.
        levels[12].gold = 33;
        levels[12].silver = Mathf.RoundToInt(levels[12].gold + (0.15f * levels[12].gold));
        levels[12].bronze = Mathf.RoundToInt(levels[12].gold + (0.35f * levels[12].gold));
        levels[12].obj_nr = 13;
        levels[12].objs = new obj[(levels[12].obj_nr)];
        levels[12].objs[0].x = 1;
        levels[12].objs[0].y = 2;
        levels[12].objs[0].pre = "L3_T2";
        levels[12].objs[0].dir = 0;

        levels[12].objs[1].x = 1;
        levels[12].objs[1].y = 5;
        levels[12].objs[1].pre = "L2_T3";
        levels[12].objs[1].dir = 1;

        levels[12].objs[2].x = 1;
        levels[12].objs[2].y = 6;
        levels[12].objs[2].pre = "L2_T1";
        levels[12].objs[2].dir = 1;

        levels[12].objs[3].x = 2;
        levels[12].objs[3].y = 1;
        levels[12].objs[3].pre = "L2_T4";
        levels[12].objs[3].dir = 0;

        // The LIFT at x 2 gives SetLevelObject(2, 2, ...), with the same first index 2 that
        // LoadALevel gives the Exit tile.
        levels[12].objs[4].x = 2;
        levels[12].objs[4].y = 3;
        levels[12].objs[4].pre = "LIFT";
        levels[12].objs[4].dir = 1;

        levels[12].objs[5].x = 2;
        levels[12].objs[5].y = 4;
        levels[12].objs[5].pre = "L2_T6";
        levels[12].objs[5].dir = 1;

        levels[12].objs[6].x = 3;
        levels[12].objs[6].y = 1;
        levels[12].objs[6].pre = "L2_T5";
        levels[12].objs[6].dir = 1;

        levels[12].objs[7].x = 3;
        levels[12].objs[7].y = 5;
        levels[12].objs[7].pre = "L2_T3";
        levels[12].objs[7].dir = 0;

        levels[12].objs[8].x = 4;
        levels[12].objs[8].y = 2;
        levels[12].objs[8].pre = "L2_T1";
        levels[12].objs[8].dir = 0;

        levels[12].objs[9].x = 4;
        levels[12].objs[9].y = 6;
        levels[12].objs[9].pre = "L2_T4";
        levels[12].objs[9].dir = 1;

        levels[12].objs[10].x = 5;
        levels[12].objs[10].y = 1;
        levels[12].objs[10].pre = "L2_T2";
        levels[12].objs[10].dir = 1;

        levels[12].objs[11].x = 5;
        levels[12].objs[11].y = 3;
        levels[12].objs[11].pre = "L2_T6";
        levels[12].objs[11].dir = 0;

        levels[12].objs[12].x = 6;
        levels[12].objs[12].y = 4;
        levels[12].objs[12].pre = "L3_T5";
        levels[12].objs[12].dir = 0;

        // Entry 13, level number 14: gold 35 gives silver round(40.25) = 40 and bronze
        // round(47.25) = 47. All twelve names here come from the two-cell list, so every piece
        // gets length 2 before the dir swap.
        levels[13].gold = 35;
        levels[13].silver = Mathf.RoundToInt(levels[13].gold + (0.15f * levels[13].gold));
        levels[13].bronze = Mathf.RoundToInt(levels[13].gold + (0.35f * levels[13].gold));
        levels[13].obj_nr = 12;
        levels[13].objs = new obj[(levels[13].obj_nr)];
        levels[13].objs[0].x = 1;
        levels[13].objs[0].y = 2;
        levels[13].objs[0].pre = "L2_T2";
        levels[13].objs[0].dir = 1;

        levels[13].objs[1].x = 1;
        levels[13].objs[1].y = 3;
        levels[13].objs[1].pre = "L2_T1";
        levels[13].objs[1].dir = 0;

        levels[13].objs[2].x = 1;
        levels[13].objs[2].y = 5;
        levels[13].objs[2].pre = "L2_T3";
        levels[13].objs[2].dir = 1;

        levels[13].objs[3].x = 2;
        levels[13].objs[3].y = 3;
        levels[13].objs[3].pre = "L2_T4";
        levels[13].objs[3].dir = 0;

        levels[13].objs[4].x = 3;
        levels[13].objs[4].y = 3;
        levels[13].objs[4].pre = "LIFT";
        levels[13].objs[4].dir = 1;

        levels[13].objs[5].x = 3;
        levels[13].objs[5].y = 4;
        levels[13].objs[5].pre = "L2_T6";
        levels[13].objs[5].dir = 1;

        levels[13].objs[6].x = 4;
        levels[13].objs[6].y = 1;
        levels[13].objs[6].pre = "L2_T5";
        levels[13].objs[6].dir = 0;

        levels[13].objs[7].x = 4;
        levels[13].objs[7].y = 5;
        levels[13].objs[7].pre = "L2_T1";
        levels[13].objs[7].dir = 0;

        levels[13].objs[8].x = 5;
        levels[13].objs[8].y = 1;
        levels[13].objs[8].pre = "L2_T3";
        levels[13].objs[8].dir = 1;

        levels[13].objs[9].x = 5;
        levels[13].objs[9].y = 3;
        levels[13].objs[9].pre = "L2_T2";
        levels[13].objs[9].dir = 0;

        levels[13].objs[10].x = 5;
        levels[13].objs[10].y = 6;
        levels[13].objs[10].pre = "L2_T6";
        levels[13].objs[10].dir = 1;

        levels[13].objs[11].x = 6;
        levels[13].objs[11].y = 3;
        levels[13].objs[11].pre = "L2_T4";
        levels[13].objs[11].dir = 0;

        // Entry 14, level number 15: gold 33 gives 38 and 45. It has 14 pieces, indices 0..13.
        levels[14].gold = 33;
        levels[14].silver = Mathf.RoundToInt(levels[14].gold + (0.15f * levels[14].gold));
        levels[14].bronze = Mathf.RoundToInt(levels[14].gold + (0.35f * levels[14].gold));
        levels[14].obj_nr = 14;
        levels[14].objs = new obj[(levels[14].obj_nr)];
        // L3_T1 with dir 0 at y 2 becomes 3 by 1, placed with SetLevelObject(1, 1, ...).
        levels[14].objs[0].x = 1;
        levels[14].objs[0].y = 2;
        levels[14].objs[0].pre = "L3_T1";
        levels[14].objs[0].dir = 0;

        levels[14].objs[1].x = 1;
        levels[14].objs[1].y = 5;
        levels[14].objs[1].pre = "L2_T2";
        levels[14].objs[1].dir = 1;

        levels[14].objs[2].x = 2;
        levels[14].objs[2].y = 1;
        levels[14].objs[2].pre = "L2_T3";
        levels[14].objs[2].dir = 1;

        levels[14].objs[3].x = 2;
        levels[14].objs[3].y = 2;
        levels[14].objs[3].pre = "L3_T4";
        levels[14].objs[3].dir = 0;

        levels[14].objs[4].x = 2;
        levels[14].objs[4].y = 6;
        levels[14].objs[4].pre = "L2_T5";
        levels[14].objs[4].dir = 1;

        levels[14].objs[5].x = 3;
        levels[14].objs[5].y = 2;
        levels[14].objs[5].pre = "L2_T6";
        levels[14].objs[5].dir = 1;

        levels[14].objs[6].x = 3;
        levels[14].objs[6].y = 3;
        levels[14].objs[6].pre = "LIFT";
        levels[14].objs[6].dir = 1;

        levels[14].objs[7].x = 3;
        levels[14].objs[7].y = 4;
        levels[14].objs[7].pre = "L2_T4";
        levels[14].objs[7].dir = 0;

        levels[14].objs[8].x = 4;
        levels[14].objs[8].y = 4;
        levels[14].objs[8].pre = "L2_T3";
        levels[14].objs[8].dir = 0;

        levels[14].objs[9].x = 4;
        levels[14].objs[9].y = 1;
        levels[14].objs[9].pre = "L2_T2";
        levels[14].objs[9].dir = 1;

        levels[14].objs[10].x = 4;
        levels[14].objs[10].y = 6;
        levels[14].objs[10].pre = "L2_T1";
        levels[14].objs[10].dir = 1;

        levels[14].objs[11].x = 5;
        levels[14].objs[11].y = 2;
        levels[14].objs[11].pre = "L2_T2";
        levels[14].objs[11].dir = 1;

        levels[14].objs[12].x = 5;
        levels[14].objs[12].y = 3;
        levels[14].objs[12].pre = "L3_T3";
        levels[14].objs[12].dir = 0;

        levels[14].objs[13].x = 6;
        levels[14].objs[13].y = 3;
        levels[14].objs[13].pre = "L3_T4";
        levels[14].objs[13].dir = 0;

        // Entry 15, level number 16: gold 44 gives silver round(50.6) = 51 and bronze round(59.4)
        // = 59.
        levels[15].gold = 44;
        levels[15].silver = Mathf.RoundToInt(levels[15].gold + (0.15f * levels[15].gold));
        levels[15].bronze = Mathf.RoundToInt(levels[15].gold + (0.35f * levels[15].gold));
        levels[15].obj_nr = 11;
        levels[15].objs = new obj[(levels[15].obj_nr)];
        levels[15].objs[0].x = 1;
        levels[15].objs[0].y = 1;
        levels[15].objs[0].pre = "L3_T2";
        levels[15].objs[0].dir = 0;

        // L3_T4 with dir 1 has its length 3 moved into width, giving 1 by 3 vertical at
        // SetLevelObject(3, 1, ...).
        levels[15].objs[1].x = 1;
        levels[15].objs[1].y = 4;
        levels[15].objs[1].pre = "L3_T4";
        levels[15].objs[1].dir = 1;

        levels[15].objs[2].x = 2;
        levels[15].objs[2].y = 1;
        levels[15].objs[2].pre = "L2_T6";
        levels[15].objs[2].dir = 0;

        // The LIFT at x 2 is placed with SetLevelObject(2, 2, ...).
        levels[15].objs[3].x = 2;
        levels[15].objs[3].y = 3;
        levels[15].objs[3].pre = "LIFT";
        levels[15].objs[3].dir = 1;

        levels[15].objs[4].x = 3;
        levels[15].objs[4].y = 1;
        levels[15].objs[4].pre = "L2_T5";
        levels[15].objs[4].dir = 1;

        levels[15].objs[5].x = 3;
        levels[15].objs[5].y = 2;
        levels[15].objs[5].pre = "L2_T3";
        levels[15].objs[5].dir = 1;

        levels[15].objs[6].x = 4;
        levels[15].objs[6].y = 3;
        levels[15].objs[6].pre = "L3_T1";
        levels[15].objs[6].dir = 0;

        levels[15].objs[7].x = 5;
        levels[15].objs[7].y = 1;
        levels[15].objs[7].pre = "L2_T2";
        levels[15].objs[7].dir = 1;

        levels[15].objs[8].x = 5;
        levels[15].objs[8].y = 3;
        levels[15].objs[8].pre = "L2_T3";
        levels[15].objs[8].dir = 0;

        levels[15].objs[9].x = 5;
        levels[15].objs[9].y = 6;
        levels[15].objs[9].pre = "L2_T4";
        levels[15].objs[9].dir = 1;

        levels[15].objs[10].x = 6;
        levels[15].objs[10].y = 2;
        levels[15].objs[10].pre = "L2_T6";
        levels[15].objs[10].dir = 0;

        // Entry 16, level number 17: gold 48 gives silver round(55.2) = 55 and bronze round(64.8)
        // = 65.
        levels[16].gold = 48;
        levels[16].silver = Mathf.RoundToInt(levels[16].gold + (0.15f * levels[16].gold));
        levels[16].bronze = Mathf.RoundToInt(levels[16].gold + (0.35f * levels[16].gold));
        levels[16].obj_nr = 12;
        levels[16].objs = new obj[(levels[16].obj_nr)];
        levels[16].objs[0].x = 1;
        levels[16].objs[0].y = 2;
        levels[16].objs[0].pre = "L2_T5";
        levels[16].objs[0].dir = 1;

        levels[16].objs[1].x = 1;
        levels[16].objs[1].y = 5;
        levels[16].objs[1].pre = "L2_T2";
        levels[16].objs[1].dir = 0;

        levels[16].objs[2].x = 2;
        levels[16].objs[2].y = 5;
        levels[16].objs[2].pre = "L2_T3";
        levels[16].objs[2].dir = 0;

        // L3_T2 with dir 1 at x 3, y 1 becomes 1 by 3 vertical, placed with SetLevelObject(0, 3,
        // ...).
        levels[16].objs[3].x = 3;
        levels[16].objs[3].y = 1;
        levels[16].objs[3].pre = "L3_T2";
        levels[16].objs[3].dir = 1;

        levels[16].objs[4].x = 3;
        levels[16].objs[4].y = 2;
        levels[16].objs[4].pre = "L2_T1";
        levels[16].objs[4].dir = 1;

        levels[16].objs[5].x = 3;
        levels[16].objs[5].y = 4;
        levels[16].objs[5].pre = "L3_T4";
        levels[16].objs[5].dir = 0;

        levels[16].objs[6].x = 4;
        levels[16].objs[6].y = 3;
        levels[16].objs[6].pre = "L2_T6";
        levels[16].objs[6].dir = 0;

        levels[16].objs[7].x = 4;
        levels[16].objs[7].y = 5;
        levels[16].objs[7].pre = "L3_T3";
        levels[16].objs[7].dir = 1;

        levels[16].objs[8].x = 4;
        levels[16].objs[8].y = 6;
        levels[16].objs[8].pre = "L3_T2";
        levels[16].objs[8].dir = 1;

        levels[16].objs[9].x = 5;
        levels[16].objs[9].y = 3;
        levels[16].objs[9].pre = "LIFT";
        levels[16].objs[9].dir = 1;

        levels[16].objs[10].x = 5;
        levels[16].objs[10].y = 4;
        levels[16].objs[10].pre = "L2_T1";
        levels[16].objs[10].dir = 1;

        levels[16].objs[11].x = 6;
        levels[16].objs[11].y = 1;
        levels[16].objs[11].pre = "L2_T4";
        levels[16].objs[11].dir = 0;

        // Entry 17, level number 18: gold 61 gives silver round(70.15) = 70 and bronze
        // round(82.35) = 82. Its x values run only from 3 to 6, so every second argument to
        // SetLevelObject here is 3 or more.
        levels[17].gold = 61;
        levels[17].silver = Mathf.RoundToInt(levels[17].gold + (0.15f * levels[17].gold));
        levels[17].bronze = Mathf.RoundToInt(levels[17].gold + (0.35f * levels[17].gold));
        levels[17].obj_nr = 9;
        levels[17].objs = new obj[(levels[17].obj_nr)];
        levels[17].objs[0].x = 3;
        levels[17].objs[0].y = 1;
        levels[17].objs[0].pre = "L3_T4";
        levels[17].objs[0].dir = 0;

        levels[17].objs[1].x = 3;
        levels[17].objs[1].y = 4;
        levels[17].objs[1].pre = "L3_T5";
        levels[17].objs[1].dir = 1;

        levels[17].objs[2].x = 4;
        levels[17].objs[2].y = 1;
        levels[17].objs[2].pre = "L2_T6";
        levels[17].objs[2].dir = 0;

        levels[17].objs[3].x = 4;
        levels[17].objs[3].y = 3;
        levels[17].objs[3].pre = "LIFT";
        levels[17].objs[3].dir = 1;

        levels[17].objs[4].x = 4;
        levels[17].objs[4].y = 5;
        levels[17].objs[4].pre = "L2_T1";
        levels[17].objs[4].dir = 1;

        // L3_T2 with dir 1 at y 6 becomes 1 by 3 vertical, placed with SetLevelObject(5, 4, ...).
        levels[17].objs[5].x = 4;
        levels[17].objs[5].y = 6;
        levels[17].objs[5].pre = "L3_T2";
        levels[17].objs[5].dir = 1;

        levels[17].objs[6].x = 5;
        levels[17].objs[6].y = 1;
        levels[17].objs[6].pre = "L2_T3";
        levels[17].objs[6].dir = 1;

        levels[17].objs[7].x = 5;
        levels[17].objs[7].y = 2;
        levels[17].objs[7].pre = "L2_T5";
        levels[17].objs[7].dir = 1;

        levels[17].objs[8].x = 6;
        levels[17].objs[8].y = 3;
        levels[17].objs[8].pre = "L3_T1";
        levels[17].objs[8].dir = 0;

        // Entry 18, level number 19: gold 45 gives silver round(51.75) = 52 and bronze
        // round(60.75) = 61. It has eight pieces.
        levels[18].gold = 45;
        levels[18].silver = Mathf.RoundToInt(levels[18].gold + (0.15f * levels[18].gold));
        levels[18].bronze = Mathf.RoundToInt(levels[18].gold + (0.35f * levels[18].gold));
        levels[18].obj_nr = 8;
        levels[18].objs = new obj[(levels[18].obj_nr)];
        levels[18].objs[0].x = 2;
        levels[18].objs[0].y = 1;
        levels[18].objs[0].pre = "L2_T1";
        levels[18].objs[0].dir = 1;

        levels[18].objs[1].x = 2;
        levels[18].objs[1].y = 2;
        levels[18].objs[1].pre = "L2_T2";
        levels[18].objs[1].dir = 0;

        levels[18].objs[2].x = 2;
        levels[18].objs[2].y = 4;
        levels[18].objs[2].pre = "L2_T3";
        levels[18].objs[2].dir = 0;

        // The LIFT at x 3 is placed with SetLevelObject(2, 3, ...).
        levels[18].objs[3].x = 3;
        levels[18].objs[3].y = 3;
        levels[18].objs[3].pre = "LIFT";
        levels[18].objs[3].dir = 1;

        levels[18].objs[4].x = 3;
        levels[18].objs[4].y = 4;
        levels[18].objs[4].pre = "L2_T5";
        levels[18].objs[4].dir = 1;

        // L3_T6 with dir 1 at x 3, y 5 becomes 1 by 3 vertical, placed with SetLevelObject(4, 3,
        // ...).
        levels[18].objs[5].x = 3;
        levels[18].objs[5].y = 5;
        levels[18].objs[5].pre = "L3_T6";
        levels[18].objs[5].dir = 1;

        levels[18].objs[6].x = 4;
        levels[18].objs[6].y = 1;
        levels[18].objs[6].pre = "L2_T1";
        levels[18].objs[6].dir = 0;

        levels[18].objs[7].x = 5;
        levels[18].objs[7].y = 3;
        levels[18].objs[7].pre = "L2_T2";
        levels[18].objs[7].dir = 0;

        // Entry 19, level number 20: gold 19 gives 22 and 26, as in entries 4 and 5.
        levels[19].gold = 19;
        levels[19].silver = Mathf.RoundToInt(levels[19].gold + (0.15f * levels[19].gold));
        levels[19].bronze = Mathf.RoundToInt(levels[19].gold + (0.35f * levels[19].gold));
        levels[19].obj_nr = 10;
        levels[19].objs = new obj[(levels[19].obj_nr)];
        levels[19].objs[0].x = 1;
        levels[19].objs[0].y = 1;
        levels[19].objs[0].pre = "L3_T1";
        levels[19].objs[0].dir = 1;

        levels[19].objs[1].x = 1;
        levels[19].objs[1].y = 3;
        levels[19].objs[1].pre = "L3_T2";
        levels[19].objs[1].dir = 0;

        // L3_T3 with dir 1 at y 6 becomes 1 by 3 vertical, placed with SetLevelObject(5, 1, ...).
        levels[19].objs[2].x = 1;
        levels[19].objs[2].y = 6;
        levels[19].objs[2].pre = "L3_T3";
        levels[19].objs[2].dir = 1;

        levels[19].objs[3].x = 2;
        levels[19].objs[3].y = 5;
        levels[19].objs[3].pre = "L2_T4";
        levels[19].objs[3].dir = 1;

        levels[19].objs[4].x = 3;
        levels[19].objs[4].y = 2;
        levels[19].objs[4].pre = "L2_T5";
        levels[19].objs[4].dir = 0;

        levels[19].objs[5].x = 4;
        levels[19].objs[5].y = 2;
        levels[19].objs[5].pre = "L2_T6";
        levels[19].objs[5].dir = 1;

        levels[19].objs[6].x = 4;
        levels[19].objs[6].y = 3;
        levels[19].objs[6].pre = "L2_T1";
        levels[19].objs[6].dir = 0;

        levels[19].objs[7].x = 4;
        levels[19].objs[7].y = 5;
        levels[19].objs[7].pre = "L2_T2";
        levels[19].objs[7].dir = 0;

        levels[19].objs[8].x = 5;
        levels[19].objs[8].y = 3;
        levels[19].objs[8].pre = "LIFT";
        levels[19].objs[8].dir = 1;

        levels[19].objs[9].x = 6;
        levels[19].objs[9].y = 1;
        levels[19].objs[9].pre = "L2_T4";
        levels[19].objs[9].dir = 0;

        // Entry 20, level number 21: gold 50, with seven pieces.
        levels[20].gold = 50;
        levels[20].silver = Mathf.RoundToInt(levels[20].gold + (0.15f * levels[20].gold));
        levels[20].bronze = Mathf.RoundToInt(levels[20].gold + (0.35f * levels[20].gold));
        levels[20].obj_nr = 7;
        levels[20].objs = new obj[(levels[20].obj_nr)];
        // objs[0] and objs[6] are both L3_T1 but with different dir. This one, dir 1 at y 6,
        // becomes 1 by 3 vertical at SetLevelObject(5, 1, ...), while objs[6], dir 0 at x 6, y 2,
        // becomes 3 by 1 horizontal at (1, 6). Orientation comes from dir, not from the name.
        levels[20].objs[0].x = 1;
        levels[20].objs[0].y = 6;
        levels[20].objs[0].pre = "L3_T1";
        levels[20].objs[0].dir = 1;

        levels[20].objs[1].x = 3;
        levels[20].objs[1].y = 1;
        levels[20].objs[1].pre = "L3_T2";
        levels[20].objs[1].dir = 0;

        levels[20].objs[2].x = 3;
        levels[20].objs[2].y = 4;
        levels[20].objs[2].pre = "L3_T3";
        levels[20].objs[2].dir = 1;

        levels[20].objs[3].x = 4;
        levels[20].objs[3].y = 1;
        levels[20].objs[3].pre = "L2_T4";
        levels[20].objs[3].dir = 0;

        levels[20].objs[4].x = 4;
        levels[20].objs[4].y = 3;
        levels[20].objs[4].pre = "LIFT";
        levels[20].objs[4].dir = 1;

        levels[20].objs[5].x = 5;
        levels[20].objs[5].y = 1;
        levels[20].objs[5].pre = "L2_T6";
        levels[20].objs[5].dir = 1;

        levels[20].objs[6].x = 6;
        levels[20].objs[6].y = 2;
        levels[20].objs[6].pre = "L3_T1";
        levels[20].objs[6].dir = 0;

        // Entry 21, level number 22: gold 47 gives silver round(54.05) = 54 and bronze
        // round(63.45) = 63.
        levels[21].gold = 47;
        levels[21].silver = Mathf.RoundToInt(levels[21].gold + (0.15f * levels[21].gold));
        levels[21].bronze = Mathf.RoundToInt(levels[21].gold + (0.35f * levels[21].gold));
        levels[21].obj_nr = 12;
        levels[21].objs = new obj[(levels[21].obj_nr)];
        levels[21].objs[0].x = 1;
        levels[21].objs[0].y = 1;
        levels[21].objs[0].pre = "L3_T1";
        levels[21].objs[0].dir = 1;

        levels[21].objs[1].x = 1;
        levels[21].objs[1].y = 2;
        levels[21].objs[1].pre = "L2_T2";
        levels[21].objs[1].dir = 1;

        levels[21].objs[2].x = 1;
        levels[21].objs[2].y = 4;
        levels[21].objs[2].pre = "L2_T3";
        levels[21].objs[2].dir = 1;

        levels[21].objs[3].x = 1;
        levels[21].objs[3].y = 5;
        levels[21].objs[3].pre = "L2_T4";
        levels[21].objs[3].dir = 0;

        // L3_T5 with dir 0 at x 3, y 2 becomes 3 by 1 horizontal, placed with SetLevelObject(1, 3,
        // ...).
        levels[21].objs[4].x = 3;
        levels[21].objs[4].y = 2;
        levels[21].objs[4].pre = "L3_T5";
        levels[21].objs[4].dir = 0;

        levels[21].objs[5].x = 3;
        levels[21].objs[5].y = 5;
        levels[21].objs[5].pre = "L2_T6";
        levels[21].objs[5].dir = 1;

        levels[21].objs[6].x = 3;
        levels[21].objs[6].y = 6;
        levels[21].objs[6].pre = "L3_T1";
        levels[21].objs[6].dir = 1;

        levels[21].objs[7].x = 4;
        levels[21].objs[7].y = 1;
        levels[21].objs[7].pre = "L2_T2";
        levels[21].objs[7].dir = 0;

        levels[21].objs[8].x = 4;
        levels[21].objs[8].y = 3;
        levels[21].objs[8].pre = "LIFT";
        levels[21].objs[8].dir = 1;

        // Index 9, at x 6, comes before index 10 at x 5. The array order only decides the order of
        // the SetLevelObject calls.
        levels[21].objs[9].x = 6;
        levels[21].objs[9].y = 2;
        levels[21].objs[9].pre = "L2_T4";
        levels[21].objs[9].dir = 0;

        levels[21].objs[10].x = 5;
        levels[21].objs[10].y = 4;
        levels[21].objs[10].pre = "L2_T5";
        levels[21].objs[10].dir = 0;

        levels[21].objs[11].x = 6;
        levels[21].objs[11].y = 5;
        levels[21].objs[11].pre = "L2_T6";
        levels[21].objs[11].dir = 0;

        // Entry 22, level number 23: gold 50, with ten pieces.
        levels[22].gold = 50;
        levels[22].silver = Mathf.RoundToInt(levels[22].gold + (0.15f * levels[22].gold));
        levels[22].bronze = Mathf.RoundToInt(levels[22].gold + (0.35f * levels[22].gold));
        levels[22].obj_nr = 10;
        levels[22].objs = new obj[(levels[22].obj_nr)];
        levels[22].objs[0].x = 1;
        levels[22].objs[0].y = 1;
        levels[22].objs[0].pre = "L3_T1";
        levels[22].objs[0].dir = 0;

        levels[22].objs[1].x = 1;
        levels[22].objs[1].y = 4;
        levels[22].objs[1].pre = "L2_T2";
        levels[22].objs[1].dir = 1;

        levels[22].objs[2].x = 1;
        levels[22].objs[2].y = 5;
        levels[22].objs[2].pre = "L2_T3";
        levels[22].objs[2].dir = 1;

        // L3_T4 with dir 1 at x 2, y 1 becomes 1 by 3 vertical, placed with SetLevelObject(0, 2,
        // ...).
        levels[22].objs[3].x = 2;
        levels[22].objs[3].y = 1;
        levels[22].objs[3].pre = "L3_T4";
        levels[22].objs[3].dir = 1;

        levels[22].objs[4].x = 2;
        levels[22].objs[4].y = 2;
        levels[22].objs[4].pre = "L2_T5";
        levels[22].objs[4].dir = 1;

        // The LIFT at x 2 is placed with SetLevelObject(2, 2, ...).
        levels[22].objs[5].x = 2;
        levels[22].objs[5].y = 3;
        levels[22].objs[5].pre = "LIFT";
        levels[22].objs[5].dir = 1;

        levels[22].objs[6].x = 2;
        levels[22].objs[6].y = 6;
        levels[22].objs[6].pre = "L3_T1";
        levels[22].objs[6].dir = 1;

        levels[22].objs[7].x = 3;
        levels[22].objs[7].y = 4;
        levels[22].objs[7].pre = "L2_T2";
        levels[22].objs[7].dir = 0;

        levels[22].objs[8].x = 4;
        levels[22].objs[8].y = 2;
        levels[22].objs[8].pre = "L2_T3";
        levels[22].objs[8].dir = 0;

        levels[22].objs[9].x = 4;
        levels[22].objs[9].y = 4;
        levels[22].objs[9].pre = "L2_T4";
        levels[22].objs[9].dir = 0;

        // Entry 23, level number 24: gold 55 gives silver round(63.25) = 63 and bronze
        // round(74.25) = 74.
        levels[23].gold = 55;
        levels[23].silver = Mathf.RoundToInt(levels[23].gold + (0.15f * levels[23].gold));
        levels[23].bronze = Mathf.RoundToInt(levels[23].gold + (0.35f * levels[23].gold));
        levels[23].obj_nr = 10;
        levels[23].objs = new obj[(levels[23].obj_nr)];
        levels[23].objs[0].x = 2;
        levels[23].objs[0].y = 1;
        levels[23].objs[0].pre = "L2_T1";
        levels[23].objs[0].dir = 1;

        levels[23].objs[1].x = 2;
        levels[23].objs[1].y = 3;
        levels[23].objs[1].pre = "L2_T2";
        levels[23].objs[1].dir = 0;

        levels[23].objs[2].x = 2;
        levels[23].objs[2].y = 5;
        levels[23].objs[2].pre = "L2_T3";
        levels[23].objs[2].dir = 0;

        levels[23].objs[3].x = 3;
        levels[23].objs[3].y = 3;
        levels[23].objs[3].pre = "LIFT";
        levels[23].objs[3].dir = 1;

        levels[23].objs[4].x = 4;
        levels[23].objs[4].y = 1;
        levels[23].objs[4].pre = "L2_T5";
        levels[23].objs[4].dir = 0;

        levels[23].objs[5].x = 4;
        levels[23].objs[5].y = 4;
        levels[23].objs[5].pre = "L2_T6";
        levels[23].objs[5].dir = 1;

        // L3_T1 with dir 1 at x 4, y 5 becomes 1 by 3 vertical, placed with SetLevelObject(4, 4,
        // ...).
        levels[23].objs[6].x = 4;
        levels[23].objs[6].y = 5;
        levels[23].objs[6].pre = "L3_T1";
        levels[23].objs[6].dir = 1;

        levels[23].objs[7].x = 5;
        levels[23].objs[7].y = 2;
        levels[23].objs[7].pre = "L2_T2";
        levels[23].objs[7].dir = 0;

        levels[23].objs[8].x = 5;
        levels[23].objs[8].y = 6;
        levels[23].objs[8].pre = "L2_T3";
        levels[23].objs[8].dir = 1;

        levels[23].objs[9].x = 6;
        levels[23].objs[9].y = 3;
        levels[23].objs[9].pre = "L2_T4";
        levels[23].objs[9].dir = 0;

        // Entry 24, level number 25: gold 53 gives silver round(60.95) = 61 and bronze
        // round(71.55) = 72. It has 13 pieces.
        levels[24].gold = 53;
        levels[24].silver = Mathf.RoundToInt(levels[24].gold + (0.15f * levels[24].gold));
        levels[24].bronze = Mathf.RoundToInt(levels[24].gold + (0.35f * levels[24].gold));
        levels[24].obj_nr = 13;
        levels[24].objs = new obj[(levels[24].obj_nr)];
        levels[24].objs[0].x = 1;
        levels[24].objs[0].y = 1;
        levels[24].objs[0].pre = "L2_T1";
        levels[24].objs[0].dir = 1;

        levels[24].objs[1].x = 1;
        levels[24].objs[1].y = 2;
        levels[24].objs[1].pre = "L3_T2";
        levels[24].objs[1].dir = 0;

        levels[24].objs[2].x = 1;
        levels[24].objs[2].y = 5;
        levels[24].objs[2].pre = "L2_T3";
        levels[24].objs[2].dir = 1;

        levels[24].objs[3].x = 1;
        levels[24].objs[3].y = 6;
        levels[24].objs[3].pre = "L2_T4";
        levels[24].objs[3].dir = 1;

        levels[24].objs[4].x = 2;
        levels[24].objs[4].y = 3;
        levels[24].objs[4].pre = "L2_T5";
        levels[24].objs[4].dir = 0;

        // L3_T6 with dir 1 at x 3, y 4 becomes 1 by 3 vertical, placed with SetLevelObject(3, 3,
        // ...).
        levels[24].objs[5].x = 3;
        levels[24].objs[5].y = 4;
        levels[24].objs[5].pre = "L3_T6";
        levels[24].objs[5].dir = 1;

        levels[24].objs[6].x = 3;
        levels[24].objs[6].y = 5;
        levels[24].objs[6].pre = "L2_T1";
        levels[24].objs[6].dir = 0;

        levels[24].objs[7].x = 4;
        levels[24].objs[7].y = 1;
        levels[24].objs[7].pre = "L2_T2";
        levels[24].objs[7].dir = 0;

        levels[24].objs[8].x = 4;
        levels[24].objs[8].y = 3;
        levels[24].objs[8].pre = "LIFT";
        levels[24].objs[8].dir = 1;

        levels[24].objs[9].x = 5;
        levels[24].objs[9].y = 1;
        levels[24].objs[9].pre = "L2_T4";
        levels[24].objs[9].dir = 1;

        levels[24].objs[10].x = 5;
        levels[24].objs[10].y = 2;
        levels[24].objs[10].pre = "L2_T5";
        levels[24].objs[10].dir = 1;

        levels[24].objs[11].x = 5;
        levels[24].objs[11].y = 5;
        levels[24].objs[11].pre = "L2_T6";
        levels[24].objs[11].dir = 0;

        levels[24].objs[12].x = 6;
        levels[24].objs[12].y = 3;
        levels[24].objs[12].pre = "L3_T1";
        levels[24].objs[12].dir = 0;

        // Entry 25, level number 26: gold 50, with twelve pieces.
        levels[25].gold = 50;
        levels[25].silver = Mathf.RoundToInt(levels[25].gold + (0.15f * levels[25].gold));
        levels[25].bronze = Mathf.RoundToInt(levels[25].gold + (0.35f * levels[25].gold));
        levels[25].obj_nr = 12;
        levels[25].objs = new obj[(levels[25].obj_nr)];
        levels[25].objs[0].x = 1;
        levels[25].objs[0].y = 1;
        levels[25].objs[0].pre = "L3_T1";
        levels[25].objs[0].dir = 1;

        levels[25].objs[1].x = 1;
        levels[25].objs[1].y = 3;
        levels[25].objs[1].pre = "L2_T2";
        levels[25].objs[1].dir = 0;

        levels[25].objs[2].x = 1;
        levels[25].objs[2].y = 5;
        levels[25].objs[2].pre = "L2_T3";
        levels[25].objs[2].dir = 0;

        // L3_T4 with dir 0 at x 2, y 2 becomes 3 by 1 horizontal, placed with SetLevelObject(1, 2,
        // ...).
        levels[25].objs[3].x = 2;
        levels[25].objs[3].y = 2;
        levels[25].objs[3].pre = "L3_T4";
        levels[25].objs[3].dir = 0;

        levels[25].objs[4].x = 2;
        levels[25].objs[4].y = 6;
        levels[25].objs[4].pre = "L2_T5";
        levels[25].objs[4].dir = 1;

        levels[25].objs[5].x = 3;
        levels[25].objs[5].y = 2;
        levels[25].objs[5].pre = "L2_T6";
        levels[25].objs[5].dir = 0;

        levels[25].objs[6].x = 3;
        levels[25].objs[6].y = 4;
        levels[25].objs[6].pre = "L3_T1";
        levels[25].objs[6].dir = 1;

        levels[25].objs[7].x = 4;
        levels[25].objs[7].y = 3;
        levels[25].objs[7].pre = "LIFT";
        levels[25].objs[7].dir = 1;

        levels[25].objs[8].x = 4;
        levels[25].objs[8].y = 5;
        levels[25].objs[8].pre = "L2_T3";
        levels[25].objs[8].dir = 0;

        levels[25].objs[9].x = 5;
        levels[25].objs[9].y = 1;
        levels[25].objs[9].pre = "L2_T4";
        levels[25].objs[9].dir = 0;

        levels[25].objs[10].x = 6;
        levels[25].objs[10].y = 2;
        levels[25].objs[10].pre = "L2_T5";
        levels[25].objs[10].dir = 0;

        levels[25].objs[11].x = 6;
        levels[25].objs[11].y = 4;
        levels[25].objs[11].pre = "L2_T6";
        levels[25].objs[11].dir = 0;

        // Entry 26, level number 27: gold 58 gives silver round(66.7) = 67 and bronze round(78.3)
        // = 78.
        levels[26].gold = 58;
        levels[26].silver = Mathf.RoundToInt(levels[26].gold + (0.15f * levels[26].gold));
        levels[26].bronze = Mathf.RoundToInt(levels[26].gold + (0.35f * levels[26].gold));
        levels[26].obj_nr = 10;
        levels[26].objs = new obj[(levels[26].obj_nr)];
        // L3_T1 with dir 0 at x 1, y 3 becomes 3 by 1 horizontal, placed with SetLevelObject(2, 1,
        // ...). That is the same first index the LIFT gets from its y 3.
        levels[26].objs[0].x = 1;
        levels[26].objs[0].y = 3;
        levels[26].objs[0].pre = "L3_T1";
        levels[26].objs[0].dir = 0;

        levels[26].objs[1].x = 1;
        levels[26].objs[1].y = 6;
        levels[26].objs[1].pre = "L3_T2";
        levels[26].objs[1].dir = 1;

        levels[26].objs[2].x = 2;
        levels[26].objs[2].y = 4;
        levels[26].objs[2].pre = "L2_T3";
        levels[26].objs[2].dir = 1;

        levels[26].objs[3].x = 3;
        levels[26].objs[3].y = 1;
        levels[26].objs[3].pre = "L3_T4";
        levels[26].objs[3].dir = 0;

        levels[26].objs[4].x = 4;
        levels[26].objs[4].y = 1;
        levels[26].objs[4].pre = "L2_T5";
        levels[26].objs[4].dir = 1;

        levels[26].objs[5].x = 4;
        levels[26].objs[5].y = 2;
        levels[26].objs[5].pre = "L2_T6";
        levels[26].objs[5].dir = 1;

        levels[26].objs[6].x = 4;
        levels[26].objs[6].y = 3;
        levels[26].objs[6].pre = "L2_T1";
        levels[26].objs[6].dir = 0;

        levels[26].objs[7].x = 4;
        levels[26].objs[7].y = 5;
        levels[26].objs[7].pre = "L2_T2";
        levels[26].objs[7].dir = 0;

        levels[26].objs[8].x = 5;
        levels[26].objs[8].y = 3;
        levels[26].objs[8].pre = "LIFT";
        levels[26].objs[8].dir = 1;

        levels[26].objs[9].x = 6;
        levels[26].objs[9].y = 1;
        levels[26].objs[9].pre = "L2_T4";
        levels[26].objs[9].dir = 0;

        // Entry 27, level number 28: gold 52 gives silver round(59.8) = 60 and bronze round(70.2)
        // = 70.
        levels[27].gold = 52;
        levels[27].silver = Mathf.RoundToInt(levels[27].gold + (0.15f * levels[27].gold));
        levels[27].bronze = Mathf.RoundToInt(levels[27].gold + (0.35f * levels[27].gold));
        levels[27].obj_nr = 12;
        levels[27].objs = new obj[(levels[27].obj_nr)];
        levels[27].objs[0].x = 1;
        levels[27].objs[0].y = 2;
        levels[27].objs[0].pre = "L2_T1";
        levels[27].objs[0].dir = 1;

        levels[27].objs[1].x = 1;
        levels[27].objs[1].y = 4;
        levels[27].objs[1].pre = "L3_T2";
        levels[27].objs[1].dir = 0;

        levels[27].objs[2].x = 2;
        levels[27].objs[2].y = 4;
        levels[27].objs[2].pre = "L2_T3";
        levels[27].objs[2].dir = 1;

        levels[27].objs[3].x = 2;
        levels[27].objs[3].y = 5;
        levels[27].objs[3].pre = "L3_T4";
        levels[27].objs[3].dir = 1;

        levels[27].objs[4].x = 3;
        levels[27].objs[4].y = 1;
        levels[27].objs[4].pre = "L2_T5";
        levels[27].objs[4].dir = 0;

        levels[27].objs[5].x = 3;
        levels[27].objs[5].y = 6;
        levels[27].objs[5].pre = "L2_T6";
        levels[27].objs[5].dir = 1;

        // Two pieces share x 4 here. L3_T1 with dir 1 at y 1 becomes 1 by 3 at SetLevelObject(0,
        // 4, ...), and the next, L3_T2 with dir 0 at y 2, becomes 3 by 1 at (1, 4).
        levels[27].objs[6].x = 4;
        levels[27].objs[6].y = 1;
        levels[27].objs[6].pre = "L3_T1";
        levels[27].objs[6].dir = 1;

        levels[27].objs[7].x = 4;
        levels[27].objs[7].y = 2;
        levels[27].objs[7].pre = "L3_T2";
        levels[27].objs[7].dir = 0;

        levels[27].objs[8].x = 5;
        levels[27].objs[8].y = 3;
        levels[27].objs[8].pre = "LIFT";
        levels[27].objs[8].dir = 1;

        levels[27].objs[9].x = 5;
        levels[27].objs[9].y = 4;
        levels[27].objs[9].pre = "L2_T4";
        levels[27].objs[9].dir = 0;

        levels[27].objs[10].x = 5;
        levels[27].objs[10].y = 6;
        levels[27].objs[10].pre = "L2_T5";
        levels[27].objs[10].dir = 1;

        levels[27].objs[11].x = 6;
        levels[27].objs[11].y = 4;
        levels[27].objs[11].pre = "L2_T6";
        levels[27].objs[11].dir = 0;

        // Entry 28, level number 29: gold 55 gives 63 and 74, as in entry 23.
        levels[28].gold = 55;
        levels[28].silver = Mathf.RoundToInt(levels[28].gold + (0.15f * levels[28].gold));
        levels[28].bronze = Mathf.RoundToInt(levels[28].gold + (0.35f * levels[28].gold));
        levels[28].obj_nr = 12;
        levels[28].objs = new obj[(levels[28].obj_nr)];
        levels[28].objs[0].x = 1;
        levels[28].objs[0].y = 3;
        levels[28].objs[0].pre = "L2_T1";
        levels[28].objs[0].dir = 0;

        levels[28].objs[1].x = 1;
        levels[28].objs[1].y = 5;
        levels[28].objs[1].pre = "L2_T2";
        levels[28].objs[1].dir = 0;

        levels[28].objs[2].x = 2;
        levels[28].objs[2].y = 1;
        levels[28].objs[2].pre = "L3_T3";
        levels[28].objs[2].dir = 0;

        levels[28].objs[3].x = 2;
        levels[28].objs[3].y = 4;
        levels[28].objs[3].pre = "L2_T4";
        levels[28].objs[3].dir = 1;

        levels[28].objs[4].x = 3;
        levels[28].objs[4].y = 5;
        levels[28].objs[4].pre = "L2_T5";
        levels[28].objs[4].dir = 0;

        levels[28].objs[5].x = 4;
        levels[28].objs[5].y = 1;
        levels[28].objs[5].pre = "L3_T6";
        levels[28].objs[5].dir = 1;

        levels[28].objs[6].x = 4;
        levels[28].objs[6].y = 2;
        levels[28].objs[6].pre = "L2_T1";
        levels[28].objs[6].dir = 0;

        levels[28].objs[7].x = 4;
        levels[28].objs[7].y = 4;
        levels[28].objs[7].pre = "L2_T2";
        levels[28].objs[7].dir = 1;

        levels[28].objs[8].x = 4;
        levels[28].objs[8].y = 5;
        levels[28].objs[8].pre = "L2_T3";
        levels[28].objs[8].dir = 1;

        // L3_T4 with dir 1 at x 4, y 6 becomes 1 by 3 vertical, placed with SetLevelObject(5, 4,
        // ...).
        levels[28].objs[9].x = 4;
        levels[28].objs[9].y = 6;
        levels[28].objs[9].pre = "L3_T4";
        levels[28].objs[9].dir = 1;

        levels[28].objs[10].x = 5;
        levels[28].objs[10].y = 3;
        levels[28].objs[10].pre = "LIFT";
        levels[28].objs[10].dir = 1;

        levels[28].objs[11].x = 6;
        levels[28].objs[11].y = 4;
        levels[28].objs[11].pre = "L2_T6";
        levels[28].objs[11].dir = 0;

        // Entry 29, level number 30: gold 56 gives silver round(64.4) = 64 and bronze round(75.6)
        // = 76.
        levels[29].gold = 56;
        levels[29].silver = Mathf.RoundToInt(levels[29].gold + (0.15f * levels[29].gold));
        levels[29].bronze = Mathf.RoundToInt(levels[29].gold + (0.35f * levels[29].gold));
        levels[29].obj_nr = 10;
        levels[29].objs = new obj[(levels[29].obj_nr)];
        levels[29].objs[0].x = 1;
        levels[29].objs[0].y = 1;
        levels[29].objs[0].pre = "L3_T1";
        levels[29].objs[0].dir = 1;

        levels[29].objs[1].x = 1;
        levels[29].objs[1].y = 4;
        levels[29].objs[1].pre = "L3_T2";
        levels[29].objs[1].dir = 0;

        levels[29].objs[2].x = 3;
        levels[29].objs[2].y = 2;
        levels[29].objs[2].pre = "L2_T3";
        levels[29].objs[2].dir = 0;

        levels[29].objs[3].x = 3;
        levels[29].objs[3].y = 4;
        levels[29].objs[3].pre = "L2_T4";
        levels[29].objs[3].dir = 1;

        levels[29].objs[4].x = 3;
        levels[29].objs[4].y = 6;
        levels[29].objs[4].pre = "L2_T5";
        levels[29].objs[4].dir = 1;

        levels[29].objs[5].x = 4;
        levels[29].objs[5].y = 1;
        levels[29].objs[5].pre = "L2_T6";
        levels[29].objs[5].dir = 0;

        levels[29].objs[6].x = 4;
        levels[29].objs[6].y = 3;
        levels[29].objs[6].pre = "LIFT";
        levels[29].objs[6].dir = 1;

        levels[29].objs[7].x = 5;
        levels[29].objs[7].y = 4;
        levels[29].objs[7].pre = "L2_T2";
        levels[29].objs[7].dir = 1;

        levels[29].objs[8].x = 5;
        levels[29].objs[8].y = 6;
        levels[29].objs[8].pre = "L2_T3";
        levels[29].objs[8].dir = 1;

        // L3_T4 with dir 0 at x 6, y 1 becomes 3 by 1 horizontal, placed with SetLevelObject(0, 6,
        // ...).
        levels[29].objs[9].x = 6;
        levels[29].objs[9].y = 1;
        levels[29].objs[9].pre = "L3_T4";
        levels[29].objs[9].dir = 0;

        // Entry 30, level number 31: gold 70, with eleven pieces.
        levels[30].gold = 70;
        levels[30].silver = Mathf.RoundToInt(levels[30].gold + (0.15f * levels[30].gold));
        levels[30].bronze = Mathf.RoundToInt(levels[30].gold + (0.35f * levels[30].gold));
        levels[30].obj_nr = 11;
        levels[30].objs = new obj[(levels[30].obj_nr)];
        levels[30].objs[0].x = 1;
        levels[30].objs[0].y = 1;
        levels[30].objs[0].pre = "L3_T1";
        levels[30].objs[0].dir = 1;

        levels[30].objs[1].x = 1;
        levels[30].objs[1].y = 2;
        levels[30].objs[1].pre = "L2_T2";
        levels[30].objs[1].dir = 1;

        // L3_T3 with dir 0 at x 1, y 3 becomes 3 by 1 horizontal, placed with SetLevelObject(2, 1,
        // ...).
        levels[30].objs[2].x = 1;
        levels[30].objs[2].y = 3;
        levels[30].objs[2].pre = "L3_T3";
        levels[30].objs[2].dir = 0;

        levels[30].objs[3].x = 1;
        levels[30].objs[3].y = 6;
        levels[30].objs[3].pre = "L3_T4";
        levels[30].objs[3].dir = 1;

        levels[30].objs[4].x = 2;
        levels[30].objs[4].y = 4;
        levels[30].objs[4].pre = "L2_T5";
        levels[30].objs[4].dir = 1;

        levels[30].objs[5].x = 3;
        levels[30].objs[5].y = 2;
        levels[30].objs[5].pre = "L2_T6";
        levels[30].objs[5].dir = 0;

        levels[30].objs[6].x = 4;
        levels[30].objs[6].y = 3;
        levels[30].objs[6].pre = "LIFT";
        levels[30].objs[6].dir = 1;

        levels[30].objs[7].x = 4;
        levels[30].objs[7].y = 4;
        levels[30].objs[7].pre = "L3_T2";
        levels[30].objs[7].dir = 0;

        levels[30].objs[8].x = 5;
        levels[30].objs[8].y = 1;
        levels[30].objs[8].pre = "L2_T3";
        levels[30].objs[8].dir = 1;

        levels[30].objs[9].x = 5;
        levels[30].objs[9].y = 5;
        levels[30].objs[9].pre = "L2_T4";
        levels[30].objs[9].dir = 1;

        levels[30].objs[10].x = 6;
        levels[30].objs[10].y = 3;
        levels[30].objs[10].pre = "L2_T5";
        levels[30].objs[10].dir = 0;

        // Entry 31, level number 32: gold 63 gives silver round(72.45) = 72 and bronze
        // round(85.05) = 85.
        levels[31].gold = 63;
        levels[31].silver = Mathf.RoundToInt(levels[31].gold + (0.15f * levels[31].gold));
        levels[31].bronze = Mathf.RoundToInt(levels[31].gold + (0.35f * levels[31].gold));
        levels[31].obj_nr = 11;
        levels[31].objs = new obj[(levels[31].obj_nr)];
        levels[31].objs[0].x = 1;
        levels[31].objs[0].y = 1;
        levels[31].objs[0].pre = "L2_T1";
        levels[31].objs[0].dir = 1;

        levels[31].objs[1].x = 1;
        levels[31].objs[1].y = 4;
        levels[31].objs[1].pre = "L3_T2";
        levels[31].objs[1].dir = 0;

        levels[31].objs[2].x = 2;
        levels[31].objs[2].y = 4;
        levels[31].objs[2].pre = "L2_T3";
        levels[31].objs[2].dir = 1;

        levels[31].objs[3].x = 3;
        levels[31].objs[3].y = 1;
        levels[31].objs[3].pre = "L2_T4";
        levels[31].objs[3].dir = 0;

        levels[31].objs[4].x = 3;
        levels[31].objs[4].y = 5;
        levels[31].objs[4].pre = "L2_T5";
        levels[31].objs[4].dir = 0;

        // L3_T6 with dir 0 at x 4, y 1 becomes 3 by 1 horizontal, placed with SetLevelObject(0, 4,
        // ...).
        levels[31].objs[5].x = 4;
        levels[31].objs[5].y = 1;
        levels[31].objs[5].pre = "L3_T6";
        levels[31].objs[5].dir = 0;

        // Index 6, at x 6, y 4, sits between pieces at x 4. L2_T1 with dir 0 becomes 2 by 1,
        // placed with SetLevelObject(3, 6, ...).
        levels[31].objs[6].x = 6;
        levels[31].objs[6].y = 4;
        levels[31].objs[6].pre = "L2_T1";
        levels[31].objs[6].dir = 0;

        levels[31].objs[7].x = 4;
        levels[31].objs[7].y = 4;
        levels[31].objs[7].pre = "L2_T2";
        levels[31].objs[7].dir = 1;

        levels[31].objs[8].x = 5;
        levels[31].objs[8].y = 1;
        levels[31].objs[8].pre = "L2_T3";
        levels[31].objs[8].dir = 1;

        levels[31].objs[9].x = 5;
        levels[31].objs[9].y = 3;
        levels[31].objs[9].pre = "LIFT";
        levels[31].objs[9].dir = 1;

        levels[31].objs[10].x = 5;
        levels[31].objs[10].y = 6;
        levels[31].objs[10].pre = "L2_T5";
        levels[31].objs[10].dir = 1;

        // Entry 32, level number 33: gold 78 gives silver round(89.7) = 90 and bronze round(105.3)
        // = 105.
        levels[32].gold = 78;
        levels[32].silver = Mathf.RoundToInt(levels[32].gold + (0.15f * levels[32].gold));
        levels[32].bronze = Mathf.RoundToInt(levels[32].gold + (0.35f * levels[32].gold));
        levels[32].obj_nr = 12;
        levels[32].objs = new obj[(levels[32].obj_nr)];
        levels[32].objs[0].x = 1;
        levels[32].objs[0].y = 1;
        levels[32].objs[0].pre = "L2_T1";
        levels[32].objs[0].dir = 1;

        levels[32].objs[1].x = 1;
        levels[32].objs[1].y = 4;
        levels[32].objs[1].pre = "L3_T2";
        levels[32].objs[1].dir = 0;

        levels[32].objs[2].x = 2;
        levels[32].objs[2].y = 4;
        levels[32].objs[2].pre = "L2_T3";
        levels[32].objs[2].dir = 1;

        levels[32].objs[3].x = 2;
        levels[32].objs[3].y = 5;
        levels[32].objs[3].pre = "L2_T4";
        levels[32].objs[3].dir = 0;

        levels[32].objs[4].x = 3;
        levels[32].objs[4].y = 5;
        levels[32].objs[4].pre = "L2_T5";
        levels[32].objs[4].dir = 0;

        levels[32].objs[5].x = 4;
        levels[32].objs[5].y = 1;
        levels[32].objs[5].pre = "L3_T6";
        levels[32].objs[5].dir = 0;

        levels[32].objs[6].x = 4;
        levels[32].objs[6].y = 4;
        levels[32].objs[6].pre = "L2_T1";
        levels[32].objs[6].dir = 1;

        levels[32].objs[7].x = 4;
        levels[32].objs[7].y = 5;
        levels[32].objs[7].pre = "L2_T2";
        levels[32].objs[7].dir = 1;

        // L3_T3 with dir 1 at x 4, y 6 becomes 1 by 3 vertical, placed with SetLevelObject(5, 4,
        // ...).
        levels[32].objs[8].x = 4;
        levels[32].objs[8].y = 6;
        levels[32].objs[8].pre = "L3_T3";
        levels[32].objs[8].dir = 1;

        levels[32].objs[9].x = 5;
        levels[32].objs[9].y = 1;
        levels[32].objs[9].pre = "L2_T4";
        levels[32].objs[9].dir = 0;

        levels[32].objs[10].x = 5;
        levels[32].objs[10].y = 3;
        levels[32].objs[10].pre = "LIFT";
        levels[32].objs[10].dir = 1;

        levels[32].objs[11].x = 6;
        levels[32].objs[11].y = 4;
        levels[32].objs[11].pre = "L2_T6";
        levels[32].objs[11].dir = 0;

        // Entry 33, level number 34: gold 72 gives silver round(82.8) = 83 and bronze round(97.2)
        // = 97.
        levels[33].gold = 72;
        levels[33].silver = Mathf.RoundToInt(levels[33].gold + (0.15f * levels[33].gold));
        levels[33].bronze = Mathf.RoundToInt(levels[33].gold + (0.35f * levels[33].gold));
        levels[33].obj_nr = 12;
        levels[33].objs = new obj[(levels[33].obj_nr)];
        levels[33].objs[0].x = 1;
        levels[33].objs[0].y = 1;
        levels[33].objs[0].pre = "L3_T1";
        levels[33].objs[0].dir = 1;

        levels[33].objs[1].x = 1;
        levels[33].objs[1].y = 2;
        levels[33].objs[1].pre = "L3_T2";
        levels[33].objs[1].dir = 0;

        levels[33].objs[2].x = 1;
        levels[33].objs[2].y = 5;
        levels[33].objs[2].pre = "L2_T3";
        levels[33].objs[2].dir = 1;

        levels[33].objs[3].x = 2;
        levels[33].objs[3].y = 3;
        levels[33].objs[3].pre = "L2_T4";
        levels[33].objs[3].dir = 0;

        levels[33].objs[4].x = 2;
        levels[33].objs[4].y = 6;
        levels[33].objs[4].pre = "L2_T5";
        levels[33].objs[4].dir = 1;

        levels[33].objs[5].x = 3;
        levels[33].objs[5].y = 2;
        levels[33].objs[5].pre = "L2_T6";
        levels[33].objs[5].dir = 0;

        levels[33].objs[6].x = 3;
        levels[33].objs[6].y = 4;
        levels[33].objs[6].pre = "L2_T1";
        levels[33].objs[6].dir = 0;

        // L3_T2 with dir 1 at x 4, y 4 becomes 1 by 3 vertical, placed with SetLevelObject(3, 4,
        // ...).
        levels[33].objs[7].x = 4;
        levels[33].objs[7].y = 4;
        levels[33].objs[7].pre = "L3_T2";
        levels[33].objs[7].dir = 1;

        levels[33].objs[8].x = 4;
        levels[33].objs[8].y = 5;
        levels[33].objs[8].pre = "L2_T3";
        levels[33].objs[8].dir = 0;

        levels[33].objs[9].x = 5;
        levels[33].objs[9].y = 3;
        levels[33].objs[9].pre = "LIFT";
        levels[33].objs[9].dir = 1;

        levels[33].objs[10].x = 5;
        levels[33].objs[10].y = 6;
        levels[33].objs[10].pre = "L2_T5";
        levels[33].objs[10].dir = 1;

        levels[33].objs[11].x = 6;
        levels[33].objs[11].y = 1;
        levels[33].objs[11].pre = "L2_T6";
        levels[33].objs[11].dir = 0;

        // Entry 34, level number 35: gold 84, the highest in the table, gives silver round(96.6) =
        // 97 and bronze round(113.4) = 113.
        levels[34].gold = 84;
        levels[34].silver = Mathf.RoundToInt(levels[34].gold + (0.15f * levels[34].gold));
        levels[34].bronze = Mathf.RoundToInt(levels[34].gold + (0.35f * levels[34].gold));
        levels[34].obj_nr = 11;
        levels[34].objs = new obj[(levels[34].obj_nr)];
        levels[34].objs[0].x = 1;
        levels[34].objs[0].y = 1;
        levels[34].objs[0].pre = "L3_T1";
        levels[34].objs[0].dir = 0;

        levels[34].objs[1].x = 2;
        levels[34].objs[1].y = 1;
        levels[34].objs[1].pre = "L2_T2";
        levels[34].objs[1].dir = 1;

        levels[34].objs[2].x = 2;
        levels[34].objs[2].y = 5;
        levels[34].objs[2].pre = "L2_T3";
        levels[34].objs[2].dir = 0;

        levels[34].objs[3].x = 3;
        levels[34].objs[3].y = 2;
        levels[34].objs[3].pre = "L2_T4";
        levels[34].objs[3].dir = 0;

        // L3_T5 with dir 1 at x 3, y 4 becomes 1 by 3 vertical, placed with SetLevelObject(3, 3,
        // ...).
        levels[34].objs[4].x = 3;
        levels[34].objs[4].y = 4;
        levels[34].objs[4].pre = "L3_T5";
        levels[34].objs[4].dir = 1;

        levels[34].objs[5].x = 3;
        levels[34].objs[5].y = 5;
        levels[34].objs[5].pre = "L2_T6";
        levels[34].objs[5].dir = 0;

        // Index 6, at x 5, y 6, comes before pieces at x 4. L2_T1 with dir 1 becomes 1 by 2
        // vertical, placed with SetLevelObject(5, 5, ...).
        levels[34].objs[6].x = 5;
        levels[34].objs[6].y = 6;
        levels[34].objs[6].pre = "L2_T1";
        levels[34].objs[6].dir = 1;

        levels[34].objs[7].x = 4;
        levels[34].objs[7].y = 1;
        levels[34].objs[7].pre = "L3_T2";
        levels[34].objs[7].dir = 0;

        levels[34].objs[8].x = 4;
        levels[34].objs[8].y = 5;
        levels[34].objs[8].pre = "L2_T3";
        levels[34].objs[8].dir = 1;

        levels[34].objs[9].x = 5;
        levels[34].objs[9].y = 3;
        levels[34].objs[9].pre = "LIFT";
        levels[34].objs[9].dir = 1;

        levels[34].objs[10].x = 6;
        levels[34].objs[10].y = 4;
        levels[34].objs[10].pre = "L2_T5";
        levels[34].objs[10].dir = 0;

        // Entry 35, level number 36: gold 65 gives silver round(74.75) = 75 and bronze
        // round(87.75) = 88.
        levels[35].gold = 65;
        levels[35].silver = Mathf.RoundToInt(levels[35].gold + (0.15f * levels[35].gold));
        levels[35].bronze = Mathf.RoundToInt(levels[35].gold + (0.35f * levels[35].gold));
        levels[35].obj_nr = 12;
        levels[35].objs = new obj[(levels[35].obj_nr)];
        levels[35].objs[0].x = 1;
        levels[35].objs[0].y = 1;
        levels[35].objs[0].pre = "L2_T1";
        levels[35].objs[0].dir = 1;

        levels[35].objs[1].x = 1;
        levels[35].objs[1].y = 2;
        levels[35].objs[1].pre = "L3_T2";
        levels[35].objs[1].dir = 0;

        levels[35].objs[2].x = 1;
        levels[35].objs[2].y = 5;
        levels[35].objs[2].pre = "L2_T3";
        levels[35].objs[2].dir = 1;

        levels[35].objs[3].x = 3;
        levels[35].objs[3].y = 1;
        levels[35].objs[3].pre = "L3_T4";
        levels[35].objs[3].dir = 1;

        levels[35].objs[4].x = 3;
        levels[35].objs[4].y = 2;
        levels[35].objs[4].pre = "L2_T5";
        levels[35].objs[4].dir = 1;

        levels[35].objs[5].x = 3;
        levels[35].objs[5].y = 3;
        levels[35].objs[5].pre = "LIFT";
        levels[35].objs[5].dir = 1;

        levels[35].objs[6].x = 3;
        levels[35].objs[6].y = 4;
        levels[35].objs[6].pre = "L2_T1";
        levels[35].objs[6].dir = 0;

        levels[35].objs[7].x = 4;
        levels[35].objs[7].y = 4;
        levels[35].objs[7].pre = "L3_T2";
        levels[35].objs[7].dir = 1;

        levels[35].objs[8].x = 4;
        levels[35].objs[8].y = 5;
        levels[35].objs[8].pre = "L2_T3";
        levels[35].objs[8].dir = 0;

        levels[35].objs[9].x = 5;
        levels[35].objs[9].y = 2;
        levels[35].objs[9].pre = "L2_T4";
        levels[35].objs[9].dir = 0;

        levels[35].objs[10].x = 5;
        levels[35].objs[10].y = 6;
        levels[35].objs[10].pre = "L2_T5";
        levels[35].objs[10].dir = 1;

        // L3_T6 with dir 0 at x 6, y 1 becomes 3 by 1 horizontal, placed with SetLevelObject(0, 6,
        // ...).
        levels[35].objs[11].x = 6;
        levels[35].objs[11].y = 1;
        levels[35].objs[11].pre = "L3_T6";
        levels[35].objs[11].dir = 0;

        // Entry 36, level number 37: gold 66 gives silver round(75.9) = 76 and bronze round(89.1)
        // = 89. It has 13 pieces.
        levels[36].gold = 66;
        levels[36].silver = Mathf.RoundToInt(levels[36].gold + (0.15f * levels[36].gold));
        levels[36].bronze = Mathf.RoundToInt(levels[36].gold + (0.35f * levels[36].gold));
        levels[36].obj_nr = 13;
        levels[36].objs = new obj[(levels[36].obj_nr)];
        levels[36].objs[0].x = 1;
        levels[36].objs[0].y = 1;
        levels[36].objs[0].pre = "L2_T1";
        levels[36].objs[0].dir = 1;

        levels[36].objs[1].x = 1;
        levels[36].objs[1].y = 2;
        levels[36].objs[1].pre = "L3_T2";
        levels[36].objs[1].dir = 0;

        levels[36].objs[2].x = 1;
        levels[36].objs[2].y = 5;
        levels[36].objs[2].pre = "L2_T3";
        levels[36].objs[2].dir = 1;

        levels[36].objs[3].x = 1;
        levels[36].objs[3].y = 6;
        levels[36].objs[3].pre = "L2_T4";
        levels[36].objs[3].dir = 1;

        // L3_T5 with dir 0 at x 2, y 2 becomes 3 by 1 horizontal, placed with SetLevelObject(1, 2,
        // ...).
        levels[36].objs[4].x = 2;
        levels[36].objs[4].y = 2;
        levels[36].objs[4].pre = "L3_T5";
        levels[36].objs[4].dir = 0;

        levels[36].objs[5].x = 3;
        levels[36].objs[5].y = 4;
        levels[36].objs[5].pre = "L3_T6";
        levels[36].objs[5].dir = 1;

        levels[36].objs[6].x = 3;
        levels[36].objs[6].y = 5;
        levels[36].objs[6].pre = "L2_T1";
        levels[36].objs[6].dir = 0;

        levels[36].objs[7].x = 4;
        levels[36].objs[7].y = 1;
        levels[36].objs[7].pre = "L2_T2";
        levels[36].objs[7].dir = 0;

        levels[36].objs[8].x = 4;
        levels[36].objs[8].y = 3;
        levels[36].objs[8].pre = "LIFT";
        levels[36].objs[8].dir = 1;

        levels[36].objs[9].x = 5;
        levels[36].objs[9].y = 1;
        levels[36].objs[9].pre = "L2_T4";
        levels[36].objs[9].dir = 1;

        levels[36].objs[10].x = 5;
        levels[36].objs[10].y = 2;
        levels[36].objs[10].pre = "L2_T5";
        levels[36].objs[10].dir = 1;

        levels[36].objs[11].x = 5;
        levels[36].objs[11].y = 6;
        levels[36].objs[11].pre = "L2_T6";
        levels[36].objs[11].dir = 1;

        levels[36].objs[12].x = 6;
        levels[36].objs[12].y = 3;
        levels[36].objs[12].pre = "L3_T1";
        levels[36].objs[12].dir = 0;

        // Entry 37, level number 38: gold 78 gives 90 and 105, the same as entry 32.
        levels[37].gold = 78;
        levels[37].silver = Mathf.RoundToInt(levels[37].gold + (0.15f * levels[37].gold));
        levels[37].bronze = Mathf.RoundToInt(levels[37].gold + (0.35f * levels[37].gold));
        levels[37].obj_nr = 11;
        levels[37].objs = new obj[(levels[37].obj_nr)];
        levels[37].objs[0].x = 1;
        levels[37].objs[0].y = 1;
        levels[37].objs[0].pre = "L3_T1";
        levels[37].objs[0].dir = 1;

        levels[37].objs[1].x = 1;
        levels[37].objs[1].y = 3;
        levels[37].objs[1].pre = "L3_T2";
        levels[37].objs[1].dir = 0;

        // L3_T3 with dir 1 at x 1, y 6 becomes 1 by 3 vertical, placed with SetLevelObject(5, 1,
        // ...).
        levels[37].objs[2].x = 1;
        levels[37].objs[2].y = 6;
        levels[37].objs[2].pre = "L3_T3";
        levels[37].objs[2].dir = 1;

        levels[37].objs[3].x = 2;
        levels[37].objs[3].y = 4;
        levels[37].objs[3].pre = "L2_T4";
        levels[37].objs[3].dir = 1;

        levels[37].objs[4].x = 2;
        levels[37].objs[4].y = 5;
        levels[37].objs[4].pre = "L2_T5";
        levels[37].objs[4].dir = 1;

        levels[37].objs[5].x = 3;
        levels[37].objs[5].y = 2;
        levels[37].objs[5].pre = "L2_T6";
        levels[37].objs[5].dir = 0;

        levels[37].objs[6].x = 4;
        levels[37].objs[6].y = 2;
        levels[37].objs[6].pre = "L2_T1";
        levels[37].objs[6].dir = 1;

        levels[37].objs[7].x = 4;
        levels[37].objs[7].y = 3;
        levels[37].objs[7].pre = "L2_T2";
        levels[37].objs[7].dir = 0;

        levels[37].objs[8].x = 4;
        levels[37].objs[8].y = 5;
        levels[37].objs[8].pre = "L2_T3";
        levels[37].objs[8].dir = 0;

        levels[37].objs[9].x = 5;
        levels[37].objs[9].y = 3;
        levels[37].objs[9].pre = "LIFT";
        levels[37].objs[9].dir = 1;

        levels[37].objs[10].x = 6;
        levels[37].objs[10].y = 1;
        levels[37].objs[10].pre = "L2_T5";
        levels[37].objs[10].dir = 0;

        // Entry 38, level number 39: gold 83 gives silver round(95.45) = 95 and bronze
        // round(112.05) = 112.
        levels[38].gold = 83;
        levels[38].silver = Mathf.RoundToInt(levels[38].gold + (0.15f * levels[38].gold));
        levels[38].bronze = Mathf.RoundToInt(levels[38].gold + (0.35f * levels[38].gold));
        levels[38].obj_nr = 12;
        levels[38].objs = new obj[(levels[38].obj_nr)];
        levels[38].objs[0].x = 1;
        levels[38].objs[0].y = 1;
        levels[38].objs[0].pre = "L3_T1";
        levels[38].objs[0].dir = 1;

        // L3_T2 with dir 0 at x 1, y 3 becomes 3 by 1 horizontal, placed with SetLevelObject(2, 1,
        // ...).
        levels[38].objs[1].x = 1;
        levels[38].objs[1].y = 3;
        levels[38].objs[1].pre = "L3_T2";
        levels[38].objs[1].dir = 0;

        levels[38].objs[2].x = 2;
        levels[38].objs[2].y = 4;
        levels[38].objs[2].pre = "L2_T3";
        levels[38].objs[2].dir = 1;

        levels[38].objs[3].x = 3;
        levels[38].objs[3].y = 2;
        levels[38].objs[3].pre = "L2_T4";
        levels[38].objs[3].dir = 0;

        levels[38].objs[4].x = 3;
        levels[38].objs[4].y = 5;
        levels[38].objs[4].pre = "L2_T5";
        levels[38].objs[4].dir = 1;

        levels[38].objs[5].x = 3;
        levels[38].objs[5].y = 6;
        levels[38].objs[5].pre = "L2_T6";
        levels[38].objs[5].dir = 1;

        levels[38].objs[6].x = 4;
        levels[38].objs[6].y = 1;
        levels[38].objs[6].pre = "L2_T1";
        levels[38].objs[6].dir = 0;

        levels[38].objs[7].x = 4;
        levels[38].objs[7].y = 3;
        levels[38].objs[7].pre = "L2_T2";
        levels[38].objs[7].dir = 0;

        levels[38].objs[8].x = 5;
        levels[38].objs[8].y = 3;
        levels[38].objs[8].pre = "LIFT";
        levels[38].objs[8].dir = 1;

        levels[38].objs[9].x = 5;
        levels[38].objs[9].y = 4;
        levels[38].objs[9].pre = "L2_T4";
        levels[38].objs[9].dir = 1;

        levels[38].objs[10].x = 5;
        levels[38].objs[10].y = 5;
        levels[38].objs[10].pre = "L2_T5";
        levels[38].objs[10].dir = 0;

        levels[38].objs[11].x = 6;
        levels[38].objs[11].y = 5;
        levels[38].objs[11].pre = "L2_T6";
        levels[38].objs[11].dir = 0;

        // Entry 39, level number 40, is the last entry with derived thresholds: gold 82 gives
        // silver round(94.3) = 94 and bronze round(110.7) = 111.
        levels[39].gold = 82;
        levels[39].silver = Mathf.RoundToInt(levels[39].gold + (0.15f * levels[39].gold));
        levels[39].bronze = Mathf.RoundToInt(levels[39].gold + (0.35f * levels[39].gold));
        levels[39].obj_nr = 13;
        levels[39].objs = new obj[(levels[39].obj_nr)];
        levels[39].objs[0].x = 1;
        levels[39].objs[0].y = 2;
        levels[39].objs[0].pre = "L3_T4";
        levels[39].objs[0].dir = 0;

        levels[39].objs[1].x = 1;
        levels[39].objs[1].y = 5;
        levels[39].objs[1].pre = "L2_T2";
        levels[39].objs[1].dir = 1;

        levels[39].objs[2].x = 2;
        levels[39].objs[2].y = 1;
        levels[39].objs[2].pre = "L2_T5";
        levels[39].objs[2].dir = 0;

        // The LIFT at x 2 is placed with SetLevelObject(2, 2, ...).
        levels[39].objs[3].x = 2;
        levels[39].objs[3].y = 3;
        levels[39].objs[3].pre = "LIFT";
        levels[39].objs[3].dir = 1;

        levels[39].objs[4].x = 2;
        levels[39].objs[4].y = 6;
        levels[39].objs[4].pre = "L2_T3";
        levels[39].objs[4].dir = 1;

        levels[39].objs[5].x = 3;
        levels[39].objs[5].y = 4;
        levels[39].objs[5].pre = "L2_T6";
        levels[39].objs[5].dir = 0;

        levels[39].objs[6].x = 4;
        levels[39].objs[6].y = 2;
        levels[39].objs[6].pre = "L2_T1";
        levels[39].objs[6].dir = 0;

        levels[39].objs[7].x = 5;
        levels[39].objs[7].y = 2;
        levels[39].objs[7].pre = "L2_T2";
        levels[39].objs[7].dir = 0;

        levels[39].objs[8].x = 4;
        levels[39].objs[8].y = 5;
        levels[39].objs[8].pre = "L2_T4";
        levels[39].objs[8].dir = 0;

        levels[39].objs[9].x = 4;
        levels[39].objs[9].y = 1;
        levels[39].objs[9].pre = "L2_T5";
        levels[39].objs[9].dir = 1;

        levels[39].objs[10].x = 5;
        levels[39].objs[10].y = 6;
        levels[39].objs[10].pre = "L2_T1";
        levels[39].objs[10].dir = 1;

        levels[39].objs[11].x = 4;
        levels[39].objs[11].y = 4;
        levels[39].objs[11].pre = "L3_T3";
        levels[39].objs[11].dir = 1;

        // Index 12 fills the 13th and last slot of this array. L3_T4 with dir 0 at x 6, y 1
        // becomes 3 by 1, placed with SetLevelObject(0, 6, ...).
        levels[39].objs[12].x = 6;
        levels[39].objs[12].y = 1;
        levels[39].objs[12].pre = "L3_T4";
        levels[39].objs[12].dir = 0;
    }

    /// <summary>
    /// Builds a new Model from one table entry. It creates an engine sized 6 and 7 with that
    /// entry's medals, sets every tile with second index 0 to Locked except index 2, which becomes
    /// the Exit, and then adds one LevelObject per listed piece. The table must already be filled,
    /// which Awake does. Otherwise every entry has obj_nr 0, so no pieces are placed and all medals
    /// are zero.
    /// </summary>
    public void LoadALevel(int levelNumber)
    {
        // Level numbers coming in are 1-based: 1 reads levels[0] and 44 reads levels[43].
        // Zero, a negative value or anything above 44 indexes outside the array and throws
        // IndexOutOfRangeException before Model is assigned.
        int i = levelNumber - 1;
        // The thresholds are passed in the order gold, bronze, silver, the same order CreateModel
        // uses with 6, 12 and 10. For level number 1 this is GameEngine(6, 7, 17, 23, 20).
        Model = new GameEngine(6, 7, levels[i].gold, levels[i].bronze, levels[i].silver);
        // Model.Length bounds this loop, so every first index from 0 to Length - 1 gets a Locked
        // tile at second index 0.
        for (int j = 0; j < Model.Length; j++)
            Model.SetTile(j, 0, new Tile(TileType.Locked));

        // This runs after the loop, so the Exit replaces the Locked tile at index 2 instead of
        // being overwritten by it.
        Model.SetTile(2, 0, new Tile(TileType.Exit));

        // obj_nr, not objs.Length, bounds the loop. For entries 40..43 it runs once.
        for (int j = 0; j < levels[i].obj_nr; j++)
		{
			// Both are assigned on every branch below before use, so they need no initial value.
			int length, width;
			string name = levels[i].objs[j].pre;
			// Only these seven exact names give length 2; every other name, including each L3_
			// name, gets length 3. The comparison is case-sensitive, so a name spelled lift in
			// lower case would get length 3 and also count as an Enemy.
			if(name == "L2_T1" || name == "L2_T2" || name == "L2_T3" || name == "L2_T4" || name == "L2_T5" || name == "L2_T6" || name == "LIFT")
				length = 2;
			else
				length = 3;
			
			// With dir 0 the piece lies horizontally: length stays and width is 1, so
			// "L3_T4" becomes 3 by 1. Any other dir value, not just 1, takes the else branch and
			// swaps them, so "LIFT" with dir 1 becomes 1 by 2.
			if(levels[i].objs[j].dir == 0)
	{
			width = 1;
	}else{
			// width must take length's value before length is set to 1. Reversing these two lines
			// would make both values 1.
			width = length;
			length = 1;
	}

	// Only the exact name LIFT becomes MyCar and every other piece is an Enemy, so a layout gets
	// one MyCar per LIFT entry it lists.
	LevelObjectType type;
    if(name == "LIFT")
			type = LevelObjectType.MyCar;
		else
			type = LevelObjectType.Enemy;

	LevelObjectDirection direction;
		// This repeats the dir test used for the size above, so the orientation always agrees with
		// which of length and width is 1.
		if(levels[i].objs[j].dir == 0)
	{
		direction = LevelObjectDirection.Horizontal;
	}
	else
		direction = LevelObjectDirection.Vertical;

			// The arguments are y - 1 and then x unchanged: a LIFT at x 4, y 3 goes to
			// SetLevelObject(2, 4, ...). The name is passed as pre, followed by length and then
			// width, so dir 0 pieces pass width 1 and dir 1 pieces pass length 1.
			Model.SetLevelObject(levels[i].objs[j].y - 1, 
                           levels[i].objs[j].x, 
                           new LevelObject(levels[i].objs[j].pre, length, width, type, direction));
		}
    }

    /// <summary>
    /// Unity runs this after every Awake in the scene, so the table is already filled. It loads the
    /// level chosen through Menu.LVL and starts it. LoadALevel assigns Model, and Init then stores
    /// that same engine again before wiring the view.
    /// </summary>
    void Start()
    {
        // Model is read on the next line, so LoadALevel must finish first. If it throws for an
        // out-of-range number, Init is never reached and the view is not initialised.
        LoadALevel(Menu.LVL);     
        Init(Model);
    }

    /// <summary>
    /// Unity can call this several times per frame for different GUI events, so the grid is rebuilt
    /// on each call. GUI.Button reports a click only on the call that handles it. There is one
    /// button per cell, with i running over Model.Width and j over Model.Length.
    /// </summary>
    void OnGUI()
    {
        // Drawing needs all four conditions: debug on, the view not busy according to IsProcess, a
        // Model built, and Model.IsPlay true. The null check comes before IsPlay, so an unbuilt
        // Model is never touched.
        if (debug)
            if (!view.IsProcess)
                if (Model != null)
                    if (Model.IsPlay)
                        for (int i = 0; i < Model.Width; i++)
                            for (int j = 0; j < Model.Length; j++)
                            {
                                // Fetched before the piece check, but used only if that check does
                                // not end this cell with continue.
                                Tile t = Model.GetTile(j, i);

                                // Cells holding a piece get a button labelled with the first
                                // character of Model[j, i].Type's string form. With tileSize 25
                                // and debugInfoPosition (0, 0), cell j = 2, i = 1 gets Rect(55,
                                // 30, 25, 25).
                                if (Model.IsLevelObject(j, i))
                                    if (GUI.Button(new Rect(debugInfoPosition.x + j * tileSize + 5f, debugInfoPosition.y + i * tileSize + 5f,
                                                       tileSize, tileSize), Model[j,i].Type.ToString()[0].ToString()))
                                    {
                                        // A click selects the piece at the same (j, i) used to
                                        // read it, then logs the Model.
                                        Model.Select(j, i);
                                        Debug.Log("Model selected !!! -- >>>>>>" + Model);
                                        // Skips the tile button for this cell only after a click.
                                        // When the piece button is not clicked, execution falls
                                        // through and may draw a second, unlabelled button over
                                        // the same rectangle.
                                        continue;
                                    }

                                // Null tiles and Locked tiles get no button, so the tiles
                                // LoadALevel locks stay inert here. The Exit tile is not Locked,
                                // so it does get one, and clicking any such button calls
                                // Model.Turn(j, i).
                                if (t != null)
                                    if (t.Type != TileType.Locked)
                                        if (GUI.Button(new Rect(debugInfoPosition.x + j * tileSize + 5f, debugInfoPosition.y + i * tileSize + 5f,
                                                           tileSize, tileSize), string.Empty))
                                            Model.Turn(j, i);
                            }
    }

    /// <summary>
    /// Builds a fixed board without the table: an engine sized 6 and 7 with thresholds 6, 12 and 10
    /// in the same gold, bronze, silver order as LoadALevel, then eleven hand-placed pieces. It
    /// only assigns Model; Init must still be called to wire the view and start play.
    /// </summary>
    public void CreateModel()
    {
        Model = new GameEngine(6, 7, 6, 12, 10);
        // The Exit write is inside the loop, so it runs on every pass. At i = 3 the Locked write
        // is immediately replaced by the Exit, and later passes never touch index 3, so index 3
        // ends as the Exit. LoadALevel uses index 2 for the Exit instead.
        for (int i = 0; i < Model.Length; i++)
        {
            Model.SetTile(i, 0, new Tile(TileType.Locked));
            Model.SetTile(3, 0, new Tile(TileType.Exit));
        }

        // Sizes here are given directly as length and width rather than derived. A Horizontal
        // piece passes 3, 1 and a Vertical one 1, 3 or 1, 2, matching what LoadALevel computes for
        // dir 0 and dir 1.
        Model.SetLevelObject(2, 2, new LevelObject("L3_T6", 3, 1, LevelObjectType.Enemy, LevelObjectDirection.Horizontal));
        // This LIFT is the one MyCar, 1 by 2 Vertical, the same shape LoadALevel builds from a
        // LIFT with dir 1. Its first argument 3 matches what LoadALevel would pass for a table y
        // of 4.
        Model.SetLevelObject(3, 5, new LevelObject("LIFT", 1, 2, LevelObjectType.MyCar, LevelObjectDirection.Vertical));
        Model.SetLevelObject(1, 4, new LevelObject("L3_T1", 1, 3, LevelObjectType.Enemy, LevelObjectDirection.Vertical));
        Model.SetLevelObject(0, 1, new LevelObject("L2_T2", 1, 2, LevelObjectType.Enemy, LevelObjectDirection.Vertical));
        Model.SetLevelObject(0, 4, new LevelObject("L2_T4", 1, 2, LevelObjectType.Enemy, LevelObjectDirection.Vertical));
        Model.SetLevelObject(1, 1, new LevelObject("L3_T5", 3, 1, LevelObjectType.Enemy, LevelObjectDirection.Horizontal));
        Model.SetLevelObject(4, 1, new LevelObject("L3_T4", 3, 1, LevelObjectType.Enemy, LevelObjectDirection.Horizontal));
        Model.SetLevelObject(2, 3, new LevelObject("L2_T1", 2, 1, LevelObjectType.Enemy, LevelObjectDirection.Horizontal));
        Model.SetLevelObject(4, 4, new LevelObject("L3_T5", 1, 3, LevelObjectType.Enemy, LevelObjectDirection.Vertical));
        Model.SetLevelObject(6, 2, new LevelObject("L3_T2", 1, 3, LevelObjectType.Enemy, LevelObjectDirection.Vertical));
        Model.SetLevelObject(5, 3, new LevelObject("L3_T3", 1, 3, LevelObjectType.Enemy, LevelObjectDirection.Vertical));
    }

    /// <summary>
    /// Takes an already-built engine, stores it, initialises the view, subscribes view.Handler and
    /// starts the game. view.Init runs before the handler is added and StartGame comes last, so if
    /// StartGame notifies handlers, the view is already prepared and subscribed.
    /// </summary>
    public void Init(GameEngine model)
    {
        // When called from Start, this reassigns the engine LoadALevel already put in Model.
        // Passing a different engine replaces it, and OnGUI then works on the new one.
        Model = model;
        view.Init();
        // The handler is attached to the engine passed in, so an engine created later by
        // LoadALevel or CreateModel has no view handler until Init is called with it.
        Model.AddHandler(view.Handler);
        Model.StartGame();
    }
}
