/*
 * Shows the lobby's best-friend panel content according to the scene's best-friend state: a button
 * to pick a friend when none is registered, nothing extra while waiting for acceptance, and the
 * friend's name, play time and present checks once registered. Initialize must run first, because
 * it stores the scene that ShowSelectBestFriend passes to the selection popup.
 */
using UnityEngine;

public class Panel_BestFriend : MonoBehaviour {

	[SerializeField] private UIImageButton					_showSelectBestFriendBtn;

	[SerializeField] private GameObject						_resultUI;
	[SerializeField] private UILabel						_bestFriendName;
	[SerializeField] private UILabel						_playTime;
	[SerializeField] private UISprite[]						_check;

	private Scene_Lobby										_scene;

	public void Initialize(Scene_Lobby scene) {
		_scene = scene;

		Constants.BestFriendState state = scene.bestFriendState;

		// Every part is hidden first, so each state only has to switch on its own parts.
		Utility.SetActive(_showSelectBestFriendBtn, false);
		this.gameObject.SetActive(false);
		_resultUI.SetActive(false);

		if(state == Constants.BestFriendState.NotRegistered) {
			Utility.SetActive(_showSelectBestFriendBtn, true);
		}
		else if(state == Constants.BestFriendState.WaitForAccept) {
		}
		else if(state == Constants.BestFriendState.Registered) {
			RefreshResultUI();
			_resultUI.SetActive(true);
		}
	}

	public void ShowSelectBestFriend() {
		Panel_Alert p = GameManager.Get().showCustomAlert (string.Empty, string.Empty, null, Panel_Alert.ButtonType.NONE, null, null, false);
		p.GetComponent<Panel_SelectBestFriendTarget> ().SetScene(_scene);		
	}

	private void RefreshResultUI() {
		this._bestFriendName.text = string.Format(LocalizerUtility.Localized("TEXT_UI_420"), GameManager.Get().myPlayer.tplayer.@private.bestFriendName);

		this._playTime.text = string.Format(LocalizerUtility.Localized("TEXT_UI_421"), GameManager.Get().myPlayer.tplayer.@private.bestFriendPlayTime);

		// The first bestFriendPresent checks are shown and the rest are hidden. With a count of 2
		// and five sprites, indices 0 and 1 show and 2 to 4 hide.
		int i;
		for(i = 0; i < GameManager.Get().myPlayer.tplayer.@private.bestFriendPresent; i++) {
			Utility.SetActive(_check[i], true);
		}
		for(i = GameManager.Get().myPlayer.tplayer.@private.bestFriendPresent; i < _check.Length; i++) {
			Utility.SetActive(_check[i], false);
		}
	}

	public void Hide() {
		this.gameObject.SetActive(false);
	}

}
