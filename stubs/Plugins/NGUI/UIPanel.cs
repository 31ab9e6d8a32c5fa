// Stand-in for NGUI's UIPanel, UIRoot, UIAnchor and UICamera (NGUI is not available here; nothing is drawn).
using UnityEngine;

public class UIPanel : UIRect
{
	[SerializeField] float mAlpha = 1f;
	[SerializeField] int mDepth = 0;
	[SerializeField] Vector4 mClipRange = new Vector4(0f, 0f, 300f, 200f);
	[SerializeField] Vector2 mClipOffset = Vector2.zero;

	public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }
	public int depth { get { return mDepth; } set { mDepth = value; } }
	public Vector4 baseClipRegion { get { return mClipRange; } set { mClipRange = value; } }
	public Vector2 clipOffset { get { return mClipOffset; } set { mClipOffset = value; } }

	public BetterList<UIWidget> widgets
	{
		get
		{
			BetterList<UIWidget> list = new BetterList<UIWidget>();
			foreach (UIWidget w in GetComponentsInChildren<UIWidget>(true))
				if (NGUITools.FindInParents<UIPanel>(w.gameObject) == this) list.Add(w);
			return list;
		}
	}

	public override float CalculateFinalAlpha(int frameID)
	{
		UIPanel parent = transform.parent != null ? NGUITools.FindInParents<UIPanel>(transform.parent.gameObject) : null;
		return parent != null ? mAlpha * parent.CalculateFinalAlpha(frameID) : mAlpha;
	}

	public override Vector3[] localCorners
	{
		get
		{
			float x0 = mClipOffset.x + mClipRange.x - mClipRange.z * 0.5f;
			float y0 = mClipOffset.y + mClipRange.y - mClipRange.w * 0.5f;
			float x1 = x0 + mClipRange.z, y1 = y0 + mClipRange.w;
			return new Vector3[] { new Vector3(x0, y0), new Vector3(x0, y1), new Vector3(x1, y1), new Vector3(x1, y0) };
		}
	}

	public override Vector3[] worldCorners
	{
		get
		{
			Vector3[] c = localCorners;
			for (int i = 0; i < 4; i++) c[i] = transform.TransformPoint(c[i]);
			return c;
		}
	}

	protected override void OnAnchor() { }
	protected override void OnStart() { }
}

public class UIRoot : MonoBehaviour
{
	public int manualHeight = 720;

	/// <summary>
	/// Always manualHeight here; NGUI's root picks the height by its scaling style, which can
	/// follow the screen.
	/// </summary>
	public int activeHeight { get { return manualHeight; } }
}

public class UIAnchor : MonoBehaviour
{
	public Vector2 relativeOffset = Vector2.zero;
	public Vector2 pixelOffset = Vector2.zero;
}

public class UICamera : MonoBehaviour
{
	// What the pointer is over / last pressed; the host sets these when it delivers a touch.
	public static GameObject hoveredObject;
	public static GameObject selectedObject;

	public bool useMouse = true;
	public bool useTouch = true;
	public bool skinOnce;

	public static Camera currentCamera
	{
		get
		{
			UICamera cam = Object.FindObjectOfType<UICamera>();
			if (cam != null && cam.GetComponent<Camera>() != null) return cam.GetComponent<Camera>();
			return Camera.main;
		}
	}
}
