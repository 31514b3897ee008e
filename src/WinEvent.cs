/// <summary>
/// Immutable event carrying one message string set by its constructor.
/// </summary>
public class WinEvent : IEvent
{
    public WinEvent(string message)
    {
        Message = message;
    }

    public string Message
    {
        get;
        private set;
    }
}
