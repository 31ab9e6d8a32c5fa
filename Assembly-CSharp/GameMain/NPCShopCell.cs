/*
 * Adds the item sprite at native size to the shared refresh, or hides the image when no sprite
 * loads, and shows the description.
 */
using UnityEngine;
using UnityEngine.UI;
using sylefen.GceApi;
using sylefen.GameApi;
using sylefen;
using Product = sylefen.Constants.NPCProductID;

public class NPCShopCell : ShopCellBase
{
	[SerializeField] protected Image _image;
	[SerializeField] protected Text _desc;

	protected override void Refresh()
	{
		base.Refresh();

		Sprite sprite = GetPNGSprite();
		if (sprite != null)
		{
			_image.enabled = true;
			_image.sprite = sprite;
			_image.SetNativeSize();
		}
		else _image.enabled = false;

		_desc.text = resItem.desc;
	}
}
