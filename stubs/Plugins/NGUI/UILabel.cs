// Stand-in for NGUI's UILabel (NGUI is not available here; no font is drawn).
using UnityEngine;

public class UILabel : UIWidget
{
	public enum Effect { None, Shadow, Outline, Outline8 }

	[SerializeField] string mText = "";
	[SerializeField] int mFontSize = 16;

	public Effect effectStyle = Effect.None;
	public Color effectColor = Color.black;
	public Vector2 effectDistance = Vector2.one;
	public NGUIText.Alignment alignment = NGUIText.Alignment.Automatic;

	public string text
	{
		get { return mText; }
		// Prints the text here; NGUI draws it.
		set { mText = value ?? ""; MarkAsChanged(); PlayerLoop.ShowText(this, mText); }
	}

	public int fontSize { get { return mFontSize; } set { mFontSize = value; } }
}
