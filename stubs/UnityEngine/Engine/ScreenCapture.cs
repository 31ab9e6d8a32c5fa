// Stand-in for UnityEngine's ScreenCapture (the Unity engine is not available here; with no renderer there is no picture to save).
namespace UnityEngine
{
	public static class ScreenCapture
	{
		public static void CaptureScreenshot(string filename)
		{
			Debug.Log("CaptureScreenshot: nothing is drawn here, no file written for " + filename);
		}
	}
}
