/// <summary>
/// Interface for objects that receive GameEvents from an EventDispatcher through handleEvent.
/// </summary>
public interface EventListener
{
	void handleEvent(GameEvent e);
}
