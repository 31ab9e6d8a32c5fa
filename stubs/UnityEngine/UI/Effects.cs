// Stand-in for UnityEngine.UI's Mask, Shadow, Outline and GraphicRaycaster (the Unity engine is not available here): nothing is drawn or hit; they hold what is set.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Mask : UIBehaviour
	{
		public bool showMaskGraphic { get; set; } = true;
	}

	public class Shadow : UIBehaviour
	{
	}

	public class Outline : Shadow
	{
	}

	public class GraphicRaycaster : UIBehaviour
	{
	}
}
