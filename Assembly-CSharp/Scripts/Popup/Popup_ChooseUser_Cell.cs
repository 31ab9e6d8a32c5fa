/*
 * A selectable row in a user list. Initialize stores the player and owning popup and shows the
 * player's level and nickname. A click passes this cell to the parent's OnClickCell, and
 * RefreshNormal or RefreshSelected swaps the background sprite.
 */
using UnityEngine;
using UnityEngine.UI;
using sylefen;

public class Popup_ChooseUser_Cell : MonoBehaviour {
	[SerializeField] private Image _background;
	[SerializeField] private Sprite _normalSprite;
	[SerializeField] private Sprite _selectedSprite;
	[SerializeField] private Text _user;

	private Popup_ChooseUser _parent;
	private TPlayer _tPlayer;
	public TPlayer tPlayer {
		get { return _tPlayer; }
	}


	public void Initialize(TPlayer tPlayer, Popup_ChooseUser parent) {
		_tPlayer = tPlayer;
		_parent = parent;
		_user.text = Utility.UserLevelAndNick(tPlayer.@public);
	}

	public void OnClickCell() {
		_parent.OnClickCell(this);
	}

	public void RefreshNormal() {
		_background.sprite = _normalSprite;
	}

	public void RefreshSelected() {
		_background.sprite = _selectedSprite;
	}

}
