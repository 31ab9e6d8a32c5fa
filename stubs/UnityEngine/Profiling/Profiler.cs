// Stand-in for UnityEngine's Profiler (the Unity engine is not available here): estimates an object's memory from what it holds.
namespace UnityEngine
{
	public static class Profiler
	{
		public static int GetRuntimeMemorySize(Object o)
		{
			Texture texture = o as Texture;
			if (texture != null)
				return texture.width * texture.height * 4;
			return 0;
		}
	}
}
