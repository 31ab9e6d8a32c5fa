/*
 * Show turns this object on through Utility.SetActive.
 */
using UnityEngine;

public class AnimatedUGUISprite : MonoBehaviour
{
	public void Show(TextAsset spriteData, Texture2D spriteTexture, string actionName)
	{
		Utility.SetActive(this, true);
	}
}
