/*
 * Replaces the play-mode click and drag actions with editor behaviour. A click either places the
 * model picked in the map editor at the clicked cell or moves the editor's cursor to that cell. A
 * drag teleports the selection instead of turning it.
 */
using UnityEngine;

public class EditorController : Controller
{
    public MapEditor mapEditor;

    public override void SelectAction(Point position)
    {
        GameManager.Instance.Model.Select(position);
        GameObject Raycasted = RaycastManager.Instance.Raycast();
        if (Raycasted != null)
        {
            GridInfo info = Raycasted.GetComponentInChildren<GridInfo>();
            if (info != null)
            {
                if (mapEditor.selectModel.CurrentModel != null)
                {
                    var modelInfo = mapEditor.selectModel.CurrentModel;
                    // Each new object is created as Enemy type facing Horizontal, using the picked
                    // model's name, length and width; the pick is cleared after one placement.
                    var levelObject = new LevelObject(modelInfo.name, modelInfo.length, modelInfo.width, LevelObjectType.Enemy, LevelObjectDirection.Horizontal);
                    GameManager.Instance.Model.CreateLevelObject(position, levelObject);
                    mapEditor.selectModel.Clear();
                }
                else
                {
                    mapEditor.Unlink();
                    mapEditor.SetPosition(new Point(info.x, info.y));
                }
            }
        }
    }

    public override void TurnAction(Point position)
    {
        mapEditor.Unlink();
        mapEditor.SetPosition(position);
        GameManager.Instance.Model.Teleport(position);
    }

    public override void RotateAction(Point position)
    {
        GameManager.Instance.Model.Rotate(position);
    }
}
