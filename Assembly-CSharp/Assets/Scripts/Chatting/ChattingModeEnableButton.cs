/*
 * Shows a listen toggle for one chat channel. Start and SetType write the channel's localized name
 * into the optional label. Each touch flips listening for that channel on the shared
 * ChattingManager. The sprite is then shown or hidden to match what the manager reports.
 */
using UnityEngine;

public class ChattingModeEnableButton : MonoBehaviour
{
	[SerializeField]
	int _type;

	[SerializeField]
	bool _isLobbyChat;

	[SerializeField]
	UISprite _sprite;

    [SerializeField]
    UILabel _label;
    
	[SerializeField]
	ChattingManager _chattingManager;

	public ChattingManager.Type type
	{
		get { return (ChattingManager.Type)_type; }
	}

	void Start()
	{
		Refresh();
	}

	void Refresh()
	{
		var chattingType = type;

		// Any type other than these four leaves the label text unchanged, but the sprite is still
		// refreshed.
		switch (chattingType)
		{
		case ChattingManager.Type.Room:
			if (_label != null)
				_label.text = LocalizerUtility.Localized(LocalizationKey.CHATTING_ROOM);
			break;
		case ChattingManager.Type.Team:
			if (_label != null)
				_label.text = LocalizerUtility.Localized(LocalizationKey.CHATTING_TEAM);
			break;
		case ChattingManager.Type.Clan:
			if (_label != null)
				_label.text = LocalizerUtility.Localized(LocalizationKey.CHATTING_CLAN);
			break;
		case ChattingManager.Type.Megaphone:
			if (_label != null)
				_label.text = LocalizerUtility.Localized(LocalizationKey.CHATTING_MEGAPHONE);
			break;
		}

		RefreshSprite();
	}

	public void OnTouchBtn()
	{
		// The current state is read from the manager on each touch, so the toggle stays correct
		// even if listening was changed elsewhere.
		SetListen(!_chattingManager.IsListening(type));
	}

	public void SetListen(bool set)
	{
		_chattingManager.SetListen(type, set, true);

		RefreshSprite();
	}

	public void RefreshSprite()
	{
		if (_chattingManager.IsListening(type))
		{
			Utility.SetActive(_sprite, true);
			// The name is built from the raw int: _type 0 gives "btn_chat_select_01" and _type 2
			// gives "btn_chat_select_03".
			string spriteName = "btn_chat_select_0" + (_type + 1);
			_sprite.spriteName = spriteName;
		}
		else
		{
			Utility.SetActive(_sprite, false);
		}
	}

	public void SetType(ChattingManager.Type type)
	{
		_type = (int)type;

		Refresh();
	}
}
