// Stand-in for UnityEngine's Screen (the Unity engine is not available here; there is no display, so its size is a setting the Host may change).
namespace UnityEngine
{
	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;

		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}
}
