// Stand-in for UnityEngine's Random (the Unity engine is not available here).
namespace UnityEngine
{
	public static class Random
	{
		static readonly System.Random _random = new System.Random();

		public static float value
		{
			get { lock (_random) return (float)_random.NextDouble(); }
		}

		// Integer range excludes max, as in Unity.
		public static int Range(int min, int max)
		{
			if (max <= min)
				return min;
			lock (_random) return _random.Next(min, max);
		}

		// Float range includes both ends.
		public static float Range(float min, float max)
		{
			return min + (max - min) * value;
		}
	}
}
