/*
 * Free-gas popup; back closes it through the shop scene while open.
 */
using UnityEngine;

public class Panel_FreeGas : PopupPanel
{
	[SerializeField]
	Scene_Shop _scene;

	public override bool OnBack()
	{
		if (isOpen == false) {
			return false;
		}

		_scene.OnClickFreeGasClose();
		return true;
	}
}
