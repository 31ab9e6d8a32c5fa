/*
 * Rearranges the small in-game chat panel's mode buttons and the ChattingManager's listen and send
 * modes, based on whether the room disables room chat and the game has started. Nothing here
 * watches those conditions, so the panel reflects them only as of the last RefreshUI call.
 */
using System;
using UnityEngine;
using sylefen;

public class Panel_IngameChat_Small : MonoBehaviour
{
	#region Unity Interface
	[SerializeField]
	private ChattingManager _chattingManager;
	[SerializeField]
	private GameObject _sizeBtns;
	/// <summary>
	/// RefreshUI indexes slots 0 to 2, so at least three buttons must be assigned.
	/// </summary>
	[SerializeField]
	private ChattingModeEnableButton[] _modeEnableBtns;
	#endregion Inspector Interface
	
	#region Private Variables
	private bool disableRoomChatting
	{
		get
		{
			return GameManager.Get().room != null && GameManager.Get().room.disableRoomChatting;
		}
	}
	private bool isStarted
	{
		get
		{
			// This is false before Scene_Game exists or while it has no room, which sends
			// RefreshUI down the room-chat branch.
			return Scene_Game.Get() != null && Scene_Game.Get().room != null && Scene_Game.Get().room.isStarted;
		}
	}
	#endregion Private Variables
	
	#region Public Methods
	public void RefreshUI()
    {
		// Set Buttons' size
		_sizeBtns.transform.localPosition = new Vector3(180, 80);

		if (disableRoomChatting && isStarted)
        {
			// Button 0's listen state is read under its old type before SetType replaces it, so
			// the state carries over to the new type.
			if (_chattingManager.IsListening(_modeEnableBtns[0].type))
				_chattingManager.SetListen(ChattingManager.Type.Team, true, false);

			if (_chattingManager.chattingMode == ChattingManager.Type.Room)
				_chattingManager.SetChattingMode(ChattingManager.Type.Team);

			_chattingManager.SetListen(ChattingManager.Type.Room, false, false);
			_modeEnableBtns[0].SetType(ChattingManager.Type.Team);
			_modeEnableBtns[1].SetType(ChattingManager.Type.Megaphone);
			Utility.SetActive(_modeEnableBtns[2], false);
		}
		else
        {
			Utility.SetActive(_modeEnableBtns[2], true);
			if (_chattingManager.IsListening(_modeEnableBtns[0].type))
				_chattingManager.SetListen(ChattingManager.Type.Room, true, false);

			_modeEnableBtns[0].SetType(ChattingManager.Type.Room);

			if (_chattingManager.chattingMode == ChattingManager.Type.Team)
				_chattingManager.SetChattingMode(ChattingManager.Type.Room);

			_chattingManager.SetListen(ChattingManager.Type.Team, false, false);

			{
				ChattingManager.Type newType;
				if (isStarted)
					newType = ChattingManager.Type.Team; 
				else
					newType = ChattingManager.Type.Clan;

				// Keeping the old type means listening is switched on only when the slot really
				// changes, such as Clan to Team once the game starts.
				var before = _modeEnableBtns[1].type;
				_modeEnableBtns[1].SetType(newType);
				if (newType != before)
					_modeEnableBtns[1].SetListen(true);
			}

			_modeEnableBtns[2].SetType(ChattingManager.Type.Megaphone);
		}
	}
	#endregion //Public Methods
}
