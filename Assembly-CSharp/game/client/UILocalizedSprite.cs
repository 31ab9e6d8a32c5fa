/*
 * On Start, finds the nearest UISprite on this object or a parent and assigns its current sprite
 * name again when that name exists in its atlas.
 */
using UnityEngine;

public class UILocalizedSprite : MonoBehaviour
{
	public void Start()
	{
		UISprite sprite = GetComponentInParent<UISprite>();
		if (sprite != null)
		{
			string name = sprite.spriteName;
	        if (sprite.atlas.GetSprite(name) != null)
			{
				sprite.spriteName = name;
			}
		}
	}

	public void Reload()
	{
		UISprite sprite = GetComponentInParent<UISprite>();
	}
}
