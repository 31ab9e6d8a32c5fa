// Stand-in for UnityEngine.Debug: the log goes to standard output (the Unity engine is not available here).
using System;

namespace UnityEngine
{
	public static class Debug
	{
		static readonly object gate = new object();

		public static bool isDebugBuild
		{
			// A fixed false here, unlike Unity, which gives true in the Editor and in development
			// builds.
			get { return false; }
		}

		static void Write(string level, object message)
		{
			lock (gate)
				Console.Out.WriteLine(level + (message == null ? "Null" : message.ToString()));
		}

		public static void Log(object message)
		{
			Write("", message);
		}

		public static void Log(object message, Object context)
		{
			Write("", message);
		}

		public static void LogWarning(object message)
		{
			Write("Warning: ", message);
		}

		public static void LogError(object message)
		{
			Write("Error: ", message);
		}

		public static void LogException(Exception exception)
		{
			Write("Exception: ", exception);
		}
	}
}
