// Stand-in for UnityEngine's audio clip and font assets (the Unity engine is not available here): named assets with no sound or glyphs.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class Font : Object
	{
	}
}
