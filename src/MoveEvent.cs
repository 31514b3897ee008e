/// <summary>
/// Immutable event carrying a move's start and end grid positions, both fixed when constructed.
/// </summary>
public class MoveEvent : IEvent
{
    public MoveEvent(Point fromPosition, Point toPosition)
    {
        FromPosition = fromPosition;
        ToPosition = toPosition;
    }

    public Point FromPosition
    {
        get;
        private set;
    }

    public Point ToPosition
    {
        get;
        private set;
    }
}
