/*
 * Base for popups: enabling registers the panel with GameManager and sets isOpen, disabling
 * unregisters it, and the close button routes through the overridable OnBack.
 */
using UnityEngine;

public class PopupPanel : MonoBehaviour {
	protected bool	_isOpen = false;

	#region OnBack
	public bool isOpen {
		get {
			return _isOpen;
		}
	}

	public void OnClickCloseButton() {
		OnBack();
	}

	public virtual bool OnBack() {
		return false;
	}

	public virtual void OnEnable() {
		GameManager.Get().addPopup(this);
		_isOpen = true;
	}

	void OnDisable() {
		GameManager.Get().removePopup(this);
		_isOpen = false;
	}

	#endregion OnBack
}
