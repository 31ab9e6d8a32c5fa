using UnityEngine;
using sylefen;

public class Scene_Lobby : Scene_Base
{
	private static Scene_Lobby _singleton;

	public Panel_ChangeChannel changeChannelPannel;
	public UILabel channelLabel;

	public CreateRoomPanel createRoomPanel;
	public ChallengePanel challengePanel;
	public GameInfoPanel gameInfoPanel;
	public GameObject[] tabPanels;

	public UISprite myCurrentLadderEmblem;
	public GameObject bestFriendBtn;
	public GameObject hotTimeBtn;
	public GameObject confessionCanvas;

	public VideoAdvResult videoAdvResult;
	public Panel_Awesomepack awesomepackPanel;
	public Panel_CapsuleOpening nameTagCapsulePanel;
	public Panel_ChatBalloonGacha chatballoonGachaPanel;

	[HideInInspector]
	public bool canGetCoupleAccept;

	public static Scene_Lobby Get()
	{
		return _singleton;
	}

	public Constants.BestFriendState bestFriendState
	{
		get
		{
			if (Utility.IsNullOrEmpty(GameManager.Get().myPlayer.tplayer.@private.bestFriendName))
				return Constants.BestFriendState.NotRegistered;

			return Constants.BestFriendState.Registered;
		}
	}

	public bool isCanWatchVideoAdv
	{
		get { return GameManager.Get().videoAdvCount > 0; }
	}

	public override void Awake()
	{
		if (!GameManager.Get().isSceneInitLoaded)
		{
			UnityEngine.SceneManagement.SceneManager.LoadScene("Scene_Init");
			return;
		}

		base.Awake();

		_singleton = this;

		if (GameManager.Get().showSnow)
			ShowSnowParticle();

		PlayBGM(GameData.Get().themeBGM);
	}

	public override void Start()
	{
		base.Start();

		if (GameManager.Get().channel != null)
		{
			SetChannelLabel();
		}

		if (ChangeChannelManager.Get().hasDelayedFollowRoom)
		{
			ChangeChannelManager.Get().CheckFollowRoom();
		}
	}

	public override void OnDestroy()
	{
		if (_singleton == this)
			_singleton = null;

		base.OnDestroy();
	}

	public override void handleEvent(GameEvent e)
	{
		base.handleEvent(e);

		if (e.type == GameEventType.SOCKET_GOT_PACKET)
		{
			Packet packet = e.args[0] as Packet;

			if (packet.type == Packet.Type.LoginResult)
			{
				LoginResult loginResult = Utility.GetExtensible<LoginResult>(packet);
				if (!LMPacketResult.isSuccess(loginResult.status))
				{
					LoginManager.Get().RecvLoginResult(loginResult);
				}
			}
		}
		else if (e.type == GameEventType.FOLLOW_ROOM)
		{
			GameManager.Get().savedFollowRoom = e.args[0] as FollowRoom;
			ChangeChannelManager.Get().CheckFollowRoom();
		}
	}

	public override void OnBack()
	{
		if (OnBackBase())
			return;

		GameManager.Get().showCustomAlert("게임을 종료하시겠습니까?", string.Empty, delegate(Panel_Alert alert, int result)
		{
			if (result == 1)
			{
				GameManager.Get().clear();

				ClientManager.Close();
			}
		}, Panel_Alert.ButtonType.NONE, null, null, false);
	}

	public bool isLoading()
	{
		return AwesomeSceneManager.Get().isLoading;
	}

	public void SetChannelLabel()
	{
		channelLabel.text = GameManager.Get().channel.name;
	}

	public void SendGetRoomsPacket()
	{
		ClientManager.SendPacket(Packet.Type.GetRooms, new GetRooms());
	}

	public void SendSceneChangePacket()
	{
		SceneChange sceneChange = new SceneChange();
		sceneChange.scene = (int)SceneChange.Type.Lobby;

		ClientManager.SendPacket(Packet.Type.SceneChange, sceneChange);
	}

	public void CheckFollowRoom()
	{
		FollowRoom followRoom = GameManager.Get().savedFollowRoom;
		if (followRoom == null)
		{
			return;
		}

		if (followRoom.followRoomType == FollowRoomType.ID && followRoom.serverID != GameManager.Get().channel.serverID)
		{
			ChangeChannelManager.Get().CheckFollowRoom();
			return;
		}

		GameManager.Get().savedFollowRoom = null;
		JoinRoom(followRoom.roomID, followRoom.ignoreScret);
	}

	public void onClickRoomCell(long roomID)
	{
		JoinRoom(roomID, false);
	}

	private void JoinRoom(long roomID, bool joinByInvite)
	{
		showLoadingAlert();

		JoinRoom joinRoom = new JoinRoom();
		joinRoom.roomID = roomID;
		joinRoom.joinByInvite = joinByInvite;

		Utility.Log("JoinRoom " + roomID);
		ClientManager.SendPacket(Packet.Type.JoinRoom, joinRoom);
	}

	public void OnClickTab(int index)
	{
		for (int i = 0; i < tabPanels.Length; i++)
		{
			Utility.SetActive(tabPanels[i], i == index);
		}
	}

	public void OnClickInfoCell(int modeID)
	{
		Utility.SetActive(gameInfoPanel, true);
	}

	public void OnClickInfoCancel()
	{
		Utility.SetActive(gameInfoPanel, false);
	}

	public void OnCancelCreateRoom()
	{
		Utility.SetActive(createRoomPanel, false);
	}

	public void OnCancelChallenge()
	{
		Utility.SetActive(challengePanel, false);
	}

	public void RefreshHotTimeBtn()
	{
		Utility.SetActive(hotTimeBtn, GameManager.Get().DuringHotTime());
	}

	public void OnCutSceneFinished()
	{
		if (TutorialManager.Get().forceChangeBGMState)
		{
			TutorialManager.Get().forceChangeBGMState = false;

			GameManager.Get().bgmEnabled = PlayerPrefs.GetInt("BGM_Enabled", 1) == 1;
			GameManager.Get().bgmVolume = PlayerPrefs.GetFloat("BGM_Volume", 1f);
		}

		PlayBGM(GameData.Get().themeBGM);
	}

	// the notices, events and attendance over the lobby (Scene_Notice unloads itself)
	public void ShowNotice()
	{
		UnityEngine.SceneManagement.SceneManager.LoadScene("Notice", UnityEngine.SceneManagement.LoadSceneMode.Additive);
	}
}
