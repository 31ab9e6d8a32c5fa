// Stand-in for UnityEngine's immediate-mode GUI (the Unity engine is not available here): nothing is drawn, so no button is pressed.
namespace UnityEngine
{
	public static class GUI
	{
		public static bool Button(Rect position, string text)
		{
			return false;
		}
	}
}
