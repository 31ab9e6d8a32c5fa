using System.Collections.Generic;

public class ExceptionHandler
{
	private const int MAX_LOGS = 50;

	private static ExceptionHandler _instance;

	private List<string> _logs = new List<string>();
	private bool _initialized;

	public static ExceptionHandler Get()
	{
		if (_instance == null)
		{
			_instance = new ExceptionHandler();
		}
		return _instance;
	}

	public void Init()
	{
		// Only the first call clears the buffer. Later calls change nothing.
		if (_initialized)
		{
			return;
		}
		_initialized = true;
		_logs.Clear();
	}

	public void PostLog(string message)
	{
		// Holds at most MAX_LOGS (50) lines. The 51st post drops the oldest, so PostError only
		// ever attaches the latest 50.
		if (_logs.Count >= MAX_LOGS)
		{
			_logs.RemoveAt(0);
		}
		_logs.Add(message);
		Utility.Log(message);
	}

	// there is no error server: the error goes to the log with the lines posted before it
	public void PostError(string message)
	{
		if (_logs.Count > 0)
		{
			message = message + "\n" + string.Join("\n", _logs.ToArray());
		}
		Utility.LogError(message);
	}

	public void Clear()
	{
		_logs.Clear();
	}
}
