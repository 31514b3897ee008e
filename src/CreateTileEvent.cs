/// <summary>
/// Immutable event holding one grid Position, assigned once at construction.
/// </summary>
public class CreateTileEvent : IEvent
{
    public CreateTileEvent(Point position)
    {
        Position = position;
    }

    public Point Position
    {
        get;
        private set;
    }
}
