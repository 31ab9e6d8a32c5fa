// Stand-in for UnityEngine.UI's Graphic and MaskableGraphic (the Unity engine is not available here): nothing is drawn; they hold what is set.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Graphic : UIBehaviour
	{
		public virtual Color color { get; set; } = Color.white;
		public virtual Material material { get; set; }

		public RectTransform rectTransform
		{
			get { return transform as RectTransform; }
		}
	}

	public class MaskableGraphic : Graphic
	{
	}
}
