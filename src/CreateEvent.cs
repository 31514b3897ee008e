/// <summary>
/// Immutable event carrying a single grid Position set by its constructor.
/// </summary>
public class CreateEvent : IEvent
{
    public CreateEvent(Point position)
    {
        Position = position;
    }

    public Point Position
    {
        get;
        private set;
    }
}
