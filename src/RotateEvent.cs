/// <summary>
/// Immutable event pairing a grid position with a LevelObjectDirection, both set once by the
/// constructor.
/// </summary>
public class RotateEvent : IEvent
{
    public RotateEvent(Point position, LevelObjectDirection direction)
    {
        Position = position;
        Direction = direction;
    }

    public Point Position
    {
        get;
        private set;
    }

    public LevelObjectDirection Direction
    {
        get;
        private set;
    }
}
