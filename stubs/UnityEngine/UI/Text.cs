// Stand-in for UnityEngine.UI's Text (the Unity engine is not available here): holds its text; with no font, its width is estimated from the characters.
namespace UnityEngine.UI
{
	public class Text : MaskableGraphic
	{
		string _text = string.Empty;
		public virtual string text
		{
			get { return _text; }
			set { _text = value; PlayerLoop.ShowText(this, value); }
		}
		public int fontSize { get; set; } = 14;

		// Wide (CJK) characters count a full em, others half of one; the widest line counts.
		public float preferredWidth
		{
			get
			{
				float widest = 0f;
				foreach (string line in (text ?? string.Empty).Split('\n'))
				{
					float width = 0f;
					foreach (char c in line)
						width += (c >= 0x1100 ? 1f : 0.5f) * fontSize;
					widest = Mathf.Max(widest, width);
				}
				return widest;
			}
		}
	}
}
