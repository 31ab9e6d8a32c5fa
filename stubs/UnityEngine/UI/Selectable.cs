// Stand-in for UnityEngine.UI's Selectable controls (the Unity engine is not available here): they hold what is set; a button's onClick runs its listeners when invoked.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Selectable : UIBehaviour
	{
		public bool interactable { get; set; } = true;
	}

	public class Button : Selectable
	{
		public class ButtonClickedEvent : UnityEvent
		{
		}

		public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
	}

	public class InputField : Selectable
	{
		public string text { get; set; } = string.Empty;
	}

	public class Slider : Selectable
	{
		RectTransform _fillRect;

		public float value { get; set; }

		// The scene would supply the fill; a blank child with its Image stands in.
		public RectTransform fillRect
		{
			get
			{
				if (_fillRect == null)
				{
					GameObject fill = new GameObject("Fill");
					fill.transform.SetParent(transform, false);
					fill.AddComponent<Image>();
					_fillRect = (RectTransform)fill.transform;
				}
				return _fillRect;
			}
			set { _fillRect = value; }
		}
	}

	public class Scrollbar : Selectable
	{
	}
}
