/// <summary>
/// Immutable event exposing a single grid Position fixed by its constructor.
/// </summary>
public class DestroyLevelObjectEvent : IEvent
{
    public DestroyLevelObjectEvent(Point position)
    {
        Position = position;
    }

    public Point Position
    {
        get;
        private set;
    }
}
