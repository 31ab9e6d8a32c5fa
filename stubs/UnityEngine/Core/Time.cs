// Stand-in for UnityEngine.Time: the player loop's clock (the Unity engine is not available here).
using System.Diagnostics;

namespace UnityEngine
{
	public static class Time
	{
		static readonly Stopwatch clock = Stopwatch.StartNew();

		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		/// <summary>
		/// Counts from when this class is set up, not from player startup as in Unity.
		/// </summary>
		public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }
	}
}
