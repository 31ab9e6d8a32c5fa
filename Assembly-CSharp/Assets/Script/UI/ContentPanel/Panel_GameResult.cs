/*
 * Result popup for the game scene. Show swaps it with the chat, starts an auto-leave countdown,
 * and picks team or personal results by room mode. It may also ask a player who did not create the
 * room to vote on a custom map. Update counts down while the popup is active and leaves the room
 * at zero. Back continues instead.
 */
using sylefen;
using UnityEngine;


public class Panel_GameResult : PopupPanel
{
	private Scene_Game scene;

	private float gameResultHideTimer;

	public GameObject[] resultCells;

	public Panel_Classic gameResultPersonalPanel;

	public Panel_TeamResult gameResultTeamPanel;

	public UIImageButton gameResultContinueButton;

	public UIImageButton gameResultLeaveButton;

	public void Awake()
	{
		GetComponent<UIPanel>().alpha = 0f;
	}

	public void show(Scene_Game scene, bool visible)
	{
		Room room = GameManager.Get().room;
		MyPlayer myPlayer = GameManager.Get().myPlayer;
		this.scene = scene;
		Utility.SetActive(this, visible);
		Utility.SetActive(scene.chattingManager, !visible);
		AndroidManager.ShowResultAD(visible);
		if (!visible)
		{
			return;
		}
		if (room.mode == 3)
		{
			// Mode 3 sends LEAVE_ROOM right away, so the countdown effectively never expires.
			gameResultHideTimer = float.MaxValue;
			ClientManager.SendPacket(Packet.Type.LEAVE_ROOM, new LeaveRoom());
		}
		else
		{
			// Other modes leave on their own after 15 seconds.
			gameResultHideTimer = 15f;
		}
		Utility.SetActive(gameResultTeamPanel, room.mode == 6 || room.mode == 22);
		// Personal results show only when team results are hidden, based on the activation state
		// set just above.
		Utility.SetActive(gameResultPersonalPanel, !gameResultTeamPanel.gameObject.activeSelf);
		if (gameResultTeamPanel.gameObject.activeSelf)
		{
			gameResultTeamPanel.initialize();
		}
		else
		{
			gameResultPersonalPanel.initialize();
		}
		Utility.SetActive(gameResultContinueButton, !scene.mustLeaveAtResult);
		if (room.mode == 13 && room.troom.creatorID != myPlayer.id)
		{
			GameManager.Get().showAlert(LocalizerUtility.Localized("Gameroom_Vote_Custom_Map"), Panel_Alert.ButtonType.YES_NO, delegate(Panel_Alert alert, int result)
			{
				VoteCustomMap packet = new VoteCustomMap
				{
					value = result != 0
				};
				Packet packet2 = new Packet();
				packet2.type = Packet.Type.VOTE_CUSTOM_MAP;
				Utility.AppendValue(packet2, packet);
				ClientManager.SendPacket(packet2, true);
			});
		}
	}

	public void Update()
	{
		if (Utility.IsActive(this))
		{
			gameResultHideTimer -= Time.deltaTime;
			if (gameResultHideTimer <= 0f)
			{
				// The panel is deactivated next, so Update stops counting until show sets a new
				// timer.
				gameResultHideTimer = -1f;
				Utility.SetActive(this, false);
				scene.OnClickLeaveRoom();
			}
		}
	}

	public void OnClickLeaveRoom()
	{
		scene.OnClickLeaveRoom();
		Utility.SetActive(this, false);
	}

	public void onClickAddFriend()
	{
	}

	public override bool OnBack()
	{
		if (!isOpen)
		{
			return false;
		}
		Scene_Game.Get().OnClickResultContinue();
		return true;
	}
}
