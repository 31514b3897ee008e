using UnityEngine;

/// <summary>
/// Sits on a tile of the board and holds the cell it stands for, so a raycast hit gives the cell.
/// </summary>
public class GridInfo : MonoBehaviour
{
    public int x;
    public int y;

    public Point Position
    {
        get { return new Point(x, y); }
    }

    public void Init(Point position)
    {
        x = position.X;
        y = position.Y;
    }
}
