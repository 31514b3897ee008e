/*
 * Turns mouse input on the level grid into selection and movement commands for the game model, and
 * tints the selected object's meshes to show it is picked. Each Update does nothing unless the
 * static CTRL equals 1. It first restores the unselected look when the level is finished or the
 * button is released. Then, during unpaused play, it raycasts the cursor, selects the cell under a
 * click and, while the button is held, sends a turn when the cursor enters a different cell. SelGO
 * and lastPoint carry the selection and previous cell between frames, and the three virtual
 * actions let a subclass change what clicks and drags do.
 */
using UnityEngine;

public class Controller : MonoBehaviour
{
    public View view;
    /// <summary>
    /// Grid cell read from the GridInfo under the cursor. X is the column and Y the row, matching
    /// the [Y, X] indexing of View.gridObjects.
    /// </summary>
    public Point position;
    /// <summary>
    /// Cell from the previous frame that hit a grid cell; comparing it with position shows that a
    /// drag crossed into a new cell.
    /// </summary>
    protected Point lastPoint;
    int deltaX;
    int deltaY;
    /// <summary>
    /// Static drag direction set before a TurnAction: 1 when Y decreases, 2 when X increases, 3
    /// when Y increases, 4 when X decreases. A diagonal step leaves the previous value unchanged.
    /// </summary>
    public static int dir;
    private MeshRenderer[] meshChildren;


    /// <summary>
    /// Scene object currently drawn as selected; kept across frames so a later release or finish
    /// can restore its unselected look.
    /// </summary>
    GameObject SelGO;

    LevelObject SelLO;
    public Texture Fork_sel;
    public Texture Fork_unsel;
    public Texture Box_sel;
    public Texture Box_unsel;
    /// <summary>
    /// Static input switch; Update does nothing unless it equals 1.
    /// </summary>
    public static int CTRL;

    /// <summary>
    /// Static flag set to 1 when a click highlights an object and back to 0 on release.
    /// </summary>
    public static int CLICKED;

    void Update()
    {

        if (CTRL == 1)
        {

            // Operate with current selected model

            if (GameEngine.FINISH && Input.GetMouseButton(0) && SelGO != null)
            {
                // After the level finishes, holding the button keeps the last selection drawn with
                // its unselected texture and grey tint.
                meshChildren = SelGO.GetComponentsInChildren<MeshRenderer>();
                foreach (MeshRenderer mesh in meshChildren)
                {

                    // Objects instantiated from the LIFT prefab use the fork textures and a
                    // lighter grey; every other object uses the box textures.
                    if (SelGO.name == "LIFT(Clone)")
                    {
                        mesh.material.mainTexture = Fork_unsel;
                        mesh.material.color = new Color(0.644f, 0.644f, 0.644f, 1.0f);

                    }
                    else
                    {
                        mesh.material.mainTexture = Box_unsel;
                        mesh.material.color = new Color(0.5f, 0.5f, 0.5f);
                    }



                }
            }
            if (Input.GetMouseButtonUp(0) && Menu.PAUSED == 0)
            {
                // Releasing the button ends the click and restores the selection's normal look,
                // but SelGO itself is kept.
                CLICKED = 0;
                if (SelGO != null)
                {
                    meshChildren = SelGO.GetComponentsInChildren<MeshRenderer>();
                    foreach (MeshRenderer mesh in meshChildren)
                    {

                        if (SelGO.name == "LIFT(Clone)")
                        {
                            mesh.material.mainTexture = Fork_unsel;
                            mesh.material.color = new Color(0.644f, 0.644f, 0.644f, 1.0f);
                        }
                        else
                        {
                            mesh.material.mainTexture = Box_unsel;
                            mesh.material.color = new Color(0.5f, 0.5f, 0.5f);
                        }

                    }
                }
            }

            // Operate with current selected model

            if (GameManager.Instance.Model.IsPlay && Menu.PAUSED == 0 && !GameEngine.FINISH)
            {
                GameObject Raycasted = RaycastManager.Instance.Raycast();

                if (Raycasted == null)
                {
                    // A click that hits nothing clears the model's selection.
                    if (Input.GetMouseButtonDown(0))
                        GameEngine.SelectedObject = null;
                }
                else
                {
                    GridInfo info = Raycasted.GetComponentInChildren<GridInfo>();
                    if (info != null)
                    {
                        position = info.Position;

                        if (Input.GetMouseButtonDown(0))
                        {
                            // SelectAction runs first so that GameEngine.SelectedObject reflects
                            // this click before it is read back below.
                            SelectAction(position);

                            SelLO = GameEngine.SelectedObject;
                            if (SelLO != null)
                            {
                                SelGO = View.gridObjects[position.Y, position.X];

                                // An empty View slot at the clicked cell is treated as a child
                                // cell: the parent LevelObject is searched for in
                                // GameEngine.gridObjects, and the scene object at the parent's
                                // cell is used instead.
                                if (SelGO == null) // Parent
                                {
                                    SelLO = SelLO.Parent;


                                    Point ZeroPos = null;

                                    // i walks rows up to WI and j walks columns up to LE, so a
                                    // match becomes Point(j, i), with X as the column.
                                    for (int i = 0; i < GameEngine.WI; i++)
                                        for (int j = 0; j < GameEngine.LE; j++)
                                            if (GameEngine.gridObjects[i, j] == SelLO)
                                            {

                                                ZeroPos = new Point(j, i);
                                                break;
                                            }

                                    SelGO = View.gridObjects[ZeroPos.Y, ZeroPos.X];

                                }


                                // Highlighting applies an orange tint plus the selected texture
                                // from the same fork or box pair.
                                if (SelGO)
                                {

                                    CLICKED = 1;
                                    meshChildren = SelGO.GetComponentsInChildren<MeshRenderer>();
                                    foreach (MeshRenderer mesh in meshChildren)
                                    {

                                        mesh.material.color = new Color(1.0f, 0.6f, 0.0f, 1.0f);
                                        if (SelGO.name == "LIFT(Clone)")
                                        {
                                            mesh.material.mainTexture = Fork_sel;

                                        }
                                        else
                                        {
                                            mesh.material.mainTexture = Box_sel;
                                        }

                                    }

                                }
                            }
                        }

                        // Turns fire only when the cursor has moved to a different cell while the
                        // button is held, the level is running and unpaused, something is selected
                        // and View.COUNTER is below 4.
                        if (!position.Compare(lastPoint) && !GameEngine.FINISH && Input.GetMouseButton(0) && View.COUNTER < 4 && GameEngine.SelectedObject != null && Menu.PAUSED == 0)
                        {

                            deltaX = position.X - lastPoint.X;
                            deltaY = position.Y - lastPoint.Y;

                            // Example: lastPoint (2, 3) to position (3, 3) gives deltaX 1 and
                            // deltaY 0, so dir becomes 2.
                            if (deltaX > 0 && deltaY == 0)
                                dir = 2;
                            else if (deltaX < 0 && deltaY == 0)
                                dir = 4;
                            else if (deltaX == 0 && deltaY > 0)
                                dir = 3;
                            else if (deltaX == 0 && deltaY < 0)
                                dir = 1;
                            TurnAction(position);
                        }
                        // Updated on every frame that hits a grid cell, whether the button is held
                        // or not, so a new drag compares against the cell where the button went
                        // down.
                        lastPoint = position;

                    }
                }

            }
        }


    }


    /// <summary>
    /// The default actions forward to the model; EditorController overrides them to place and move
    /// things in the editor.
    /// </summary>
    public virtual void SelectAction(Point position)
    {
        GameManager.Instance.Model.Select(position);
    }

    public virtual void TurnAction(Point position)
    {
        GameManager.Instance.Model.Turn(position);
    }

    public virtual void RotateAction(Point position)
    {
        GameManager.Instance.Model.Rotate(position);
    }
}
