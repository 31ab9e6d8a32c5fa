// Stand-in for UnityEngine's small enums and constant sets (the Unity engine is not available here).
namespace UnityEngine
{
	/// <summary>
	/// Declares some Unity enum members numbered from zero, so KeyCode.Space is 0 rather than
	/// Unity's 32.
	/// </summary>
	public enum RuntimePlatform
	{
		IPhonePlayer,
		Android
	}

	public enum SystemLanguage
	{
		Unknown,
		English,
		Korean,
		ChineseTraditional
	}

	public enum KeyCode
	{
		Space,
		F
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public enum FilterMode
	{
		Point,
		Bilinear,
		Trilinear
	}

	public enum TextureWrapMode
	{
		Repeat,
		Clamp
	}

	public enum SpriteMeshType
	{
		FullRect,
		Tight
	}

	public enum TextAnchor
	{
		UpperLeft,
		UpperCenter,
		UpperRight,
		MiddleLeft,
		MiddleCenter,
		MiddleRight,
		LowerLeft,
		LowerCenter,
		LowerRight
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}
}
