// Stand-in for UnityEngine.Rendering's ShadowCastingMode (the Unity engine is not available here).
namespace UnityEngine.Rendering
{
	public enum ShadowCastingMode
	{
		Off,
		On
	}
}
