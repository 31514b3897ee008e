/// <summary>
/// Direction and type values used for moves, level objects and board tiles.
/// </summary>
public enum GameDirection
{
    None,
    Left,
    Right,
    Up,
    Down
}

public enum LevelObjectDirection
{
    Horizontal,
    Vertical
}

public enum LevelObjectType
{
    MyCar,
    Enemy
}

public enum TileType
{
    None,
    Locked,
    Exit
}
