// Stand-in for UnityEngine.UI's Image and RawImage (the Unity engine is not available here): nothing is drawn; they hold what is set.
namespace UnityEngine.UI
{
	public class Image : MaskableGraphic
	{
		public Sprite sprite { get; set; }

		// Sizes the rectangle to the sprite's pixels.
		public void SetNativeSize()
		{
			if (sprite != null && rectTransform != null)
				rectTransform.sizeDelta = sprite.rect.size;
		}
	}

	public class RawImage : MaskableGraphic
	{
		public Texture texture { get; set; }
	}
}
