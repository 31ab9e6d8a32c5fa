/*
 * Opened-box popup; back closes it through the shop scene while open.
 */
using UnityEngine;

public class Panel_BoxOpened : PopupPanel
{
	public TweenAlpha whiteTweenAlpha;

	public override bool OnBack()
	{
		if (isOpen == false) {
			return false;
		}

		Scene_Shop.Get().OnClickBoxClose();
		return true;
	}
}
