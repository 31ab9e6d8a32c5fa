// Stand-in for UnityEngine's Canvas and CanvasRenderer (the Unity engine is not available here): nothing is drawn; they hold what is set.
namespace UnityEngine
{
	public class Canvas : Behaviour
	{
		public bool overrideSorting { get; set; }
		public int sortingOrder { get; set; }
	}

	public class CanvasRenderer : Component
	{
	}
}
