/// <summary>
/// Marks the events that GameEngine hands to View.Handler.
/// </summary>
public interface IEvent
{
}
