/// <summary>
/// Event with a read-only type and a two-slot argument array, where unused slots hold null.
/// </summary>
public class GameEvent
{
	private GameEventType _type;
	private object[] _args;

	public GameEventType type { get { return _type; } }
	public object[] args { get { return _args; } }

	public GameEvent(GameEventType type, object arg0 = null, object arg1 = null)
	{
		_type = type;
		_args = new object[] { arg0, arg1 };
	}
}
