/*
 * Keeps a list of EventListener objects and sends each GameEvent to them in the order they were
 * added.
 */
using System.Collections.Generic;

public class EventDispatcher
{
	private List<EventListener> _listeners = new List<EventListener>();

	public void addListener(EventListener listener)
	{
		// Null and duplicates are ignored, so a listener is called at most once per event.
		if (listener != null && !_listeners.Contains(listener))
		{
			_listeners.Add(listener);
		}
	}

	public void removeListener(EventListener listener)
	{
		_listeners.Remove(listener);
	}

	public bool isListener(EventListener listener)
	{
		return _listeners.Contains(listener);
	}

	public void dispatchEvent(GameEvent e)
	{
		// a listener may add or remove listeners while it handles the event
		EventListener[] listeners = _listeners.ToArray();
		for (int i = 0; i < listeners.Length; i++)
		{
			// A listener removed earlier in the same dispatch is skipped; one added during
			// dispatch is not in the snapshot and first gets the next event.
			if (_listeners.Contains(listeners[i]))
			{
				listeners[i].handleEvent(e);
			}
		}
	}
}
