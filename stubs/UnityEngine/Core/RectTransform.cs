// Stand-in for UnityEngine.RectTransform: a UI rectangle kept by anchors, pivot and size (the Unity engine is not available here).
namespace UnityEngine
{
	/// <summary>
	/// Derives a rect from anchors, pivot, sizeDelta and parent size; the parent size is zero
	/// without a RectTransform parent.
	/// </summary>
	public sealed class RectTransform : Transform
	{
		public enum Axis
		{
			Horizontal = 0,
			Vertical = 1
		}

		public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
		public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
		public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
		public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);

		/// <summary>
		/// This is just localPosition's x and y, while Unity measures it from the anchors'
		/// reference point.
		/// </summary>
		public Vector2 anchoredPosition
		{
			get { return new Vector2(localPosition.x, localPosition.y); }
			set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
		}

		Vector2 parentSize
		{
			get
			{
				RectTransform p = parentValue as RectTransform;
				return p != null ? p.rect.size : Vector2.zero;
			}
		}

		public Rect rect
		{
			get
			{
				Vector2 ps = parentSize;
				Vector2 size = sizeDelta + new Vector2(ps.x * (anchorMax.x - anchorMin.x), ps.y * (anchorMax.y - anchorMin.y));
				return new Rect(-pivot.x * size.x, -pivot.y * size.y, size.x, size.y);
			}
		}

		public Vector2 offsetMin
		{
			get { return anchoredPosition - Vector2.Scale(sizeDelta, pivot); }
			set
			{
				Vector2 max = offsetMax;
				sizeDelta = max - value;
				anchoredPosition = value + Vector2.Scale(sizeDelta, pivot);
			}
		}

		public Vector2 offsetMax
		{
			get { return anchoredPosition + Vector2.Scale(sizeDelta, Vector2.one - pivot); }
			set
			{
				Vector2 min = offsetMin;
				sizeDelta = value - min;
				anchoredPosition = min + Vector2.Scale(sizeDelta, pivot);
			}
		}

		public void SetSizeWithCurrentAnchors(Axis axis, float size)
		{
			Vector2 ps = parentSize;
			Vector2 d = sizeDelta;
			if (axis == Axis.Horizontal)
				d.x = size - ps.x * (anchorMax.x - anchorMin.x);
			else
				d.y = size - ps.y * (anchorMax.y - anchorMin.y);
			sizeDelta = d;
		}
	}
}
