// Stand-in for UnityEngine.Profiling's Profiler (the Unity engine is not available here): estimates an object's memory from what it holds.
namespace UnityEngine.Profiling
{
	public static class Profiler
	{
		public static long GetRuntimeMemorySize(Object o)
		{
			Texture texture = o as Texture;
			if (texture != null)
				return (long)texture.width * texture.height * 4;
			return 0;
		}
	}
}
