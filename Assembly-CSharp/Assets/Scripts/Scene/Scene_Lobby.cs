/*
 * The lobby scene lists the channel's rooms from the server, creates and joins rooms, and opens
 * the shop, clan, collection and lab scenes. It handles its own packets (refused logins, room
 * lists, chat, alerts, money) after the base scene has handled them. A static field points at the
 * live lobby from Awake to OnDestroy. Room cells are reused in order, and a room with a secret
 * asks for it first.
 */
using UnityEngine;
using System.Collections.Generic;
using sylefen;

public class Scene_Lobby : Scene_Base
{
	/// <summary>
	/// Set in Awake only after the init scene has loaded, and cleared in OnDestroy only if it still
	/// points at this lobby.
	/// </summary>
	private static Scene_Lobby _singleton;

	public Panel_ChangeChannel changeChannelPannel;
	public UILabel channelLabel;

	public UIGrid roomGrid;
	public GameObject roomCellPrefab;

	public CreateRoomPanel createRoomPanel;
	public UIInput roomNameInput;
	public UIInput roomSecretInput;
	/// <summary>
	/// Every room created here uses this mode; it is private and never reassigned in this class.
	/// </summary>
	private int _createRoomMode = Constants.Mode.INFECTION;
	/// <summary>
	/// The last room list from the server, used to check a clicked room for a secret.
	/// </summary>
	private List<TRoomStub> _rooms = new List<TRoomStub>();
	public ChallengePanel challengePanel;
	public GameInfoPanel gameInfoPanel;
	public GameObject[] tabPanels;
	public ChattingManager chattingManager;
	public Panel_Report reportPanel;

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
			// Registered exactly when the private best friend name is non-empty.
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
		// Without the init scene loaded, the lobby redirects to Scene_Init and skips base.Awake,
		// so it never registers as the current scene or as a listener.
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
		// base.Start replays the waiting packets first, so packets gathered while loading reach
		// handleEvent before the requests below are sent.
		base.Start();

		if (GameManager.Get().channel != null)
		{
			SetChannelLabel();
			SendSceneChangePacket();
			SendGetRoomsPacket();
		}

		if (ChangeChannelManager.Get().hasDelayedFollowRoom)
		{
			ChangeChannelManager.Get().CheckFollowRoom();
		}
	}

	public void Update()
	{
		// Counts down every frame with no floor, so it goes negative while the lobby stays open.
		ChangeChannelManager.channelMoveCoolTime -= Time.deltaTime;
	}

	public override void OnDestroy()
	{
		// Clears the field only while it still refers to this lobby, leaving a newer lobby's
		// reference in place.
		if (_singleton == this)
			_singleton = null;

		base.OnDestroy();
	}

	public override void handleEvent(GameEvent e)
	{
		// The base runs first and takes successful logins, player updates, room entries and post
		// box answers.
		base.handleEvent(e);

		if (e.type == GameEventType.SOCKET_GOT_PACKET)
		{
			Packet packet = e.args[0] as Packet;

			switch (Utility.GetPacketType(packet))
			{
			case Packet.Type.LoginResult:
				// Only refused logins are handled here, because the base already took the
				// successful ones.
				LoginResult loginResult = Utility.GetExtensible<LoginResult>(packet);
				if (!LMPacketResult.isSuccess(loginResult.status))
				{
					LoginManager.Get().RecvLoginResult(loginResult);
				}
				break;

			case Packet.Type.GetRoomsResult:
				RefreshRooms(Utility.GetExtensible<GetRoomsResult>(packet).rooms);
				break;

			case Packet.Type.JoinRoomResult:
				// The answer to a join closes the loading alert and asks for a fresh room list.
				hideLoadingAlert();
				SendGetRoomsPacket();
				break;

			case Packet.Type.Say:
				Say say = Utility.GetExtensible<Say>(packet);
				ChattingManager.Type chatType = (ChattingManager.Type)say.type;
				chattingManager.AddChat(new ChatObject(string.Format("{0} : {1}", say.unitName, say.text), ChattingManager.GetChatColor(chatType), chatType));
				chattingManager.AddReportChat(new ReportChat(say.unitName, say.text, say.playerID, chatType, packet.time));
				break;

			case Packet.Type.ChatReportResult:
				GameManager.Get().showAlert(Utility.GetExtensible<ChatReportResult>(packet).message, Panel_Alert.ButtonType.OKAY, null);
				break;

			case Packet.Type.Alert:
				GameManager.Get().showAlert(Utility.GetExtensible<Alert>(packet).text, Panel_Alert.ButtonType.OKAY, null);
				break;

			case Packet.Type.PLAYER_INFO_UPDATE:
				RefreshTopbar();
				break;
			}
		}
		else if (e.type == GameEventType.SOCKET_CONNECTED)
		{
			// A new connection logs in again with the id and pwd that Scene_Login.Get() holds.
			LoginManager.Get().SendLoginRequest(Scene_Login.Get().id, Scene_Login.Get().pwd, false, true);
		}
		else if (e.type == GameEventType.FOLLOW_ROOM)
		{
			GameManager.Get().savedFollowRoom = e.args[0] as FollowRoom;
			ChangeChannelManager.Get().CheckFollowRoom();
		}
	}

	public override void OnBack()
	{
		// A popup hidden by the back key ends here; otherwise a yes/no alert asks to quit, and yes
		// clears GameManager and closes the connection before quitting.
		if (OnBackBase())
			return;

		GameManager.Get().showAlert(LocalizerUtility.Localized("Popup_GameEnd"), Panel_Alert.ButtonType.YES_NO, delegate(Panel_Alert alert, int result)
		{
			if (result == (int)Panel_Alert.RetValue.YES)
			{
				GameManager.Get().clear();

				ClientManager.Close();
				Application.Quit();
			}
		});
	}

	public bool isLoading()
	{
		return AwesomeSceneManager.Get().isLoading;
	}

	public void OnClickChangeChannel()
	{
		changeChannelPannel.show(this);
	}

	public void SetChannelLabel()
	{
		channelLabel.text = GameManager.Get().channel.name;
	}

	public void SendGetRoomsPacket()
	{
		ClientManager.SendPacket(Packet.Type.GetRooms, new GetRooms());
	}

	private void RefreshRooms(List<TRoomStub> rooms)
	{
		_rooms = rooms;

		List<GameObject> objs = new List<GameObject>();
		// Existing children are reused by index, so 3 cells and 5 rooms adds 2 cells, and 5 cells
		// and 3 rooms hides the last 2.
		for (int i = 0; i < roomGrid.transform.childCount; i++)
		{
			objs.Add(roomGrid.transform.GetChild(i).gameObject);
		}

		for (int i = 0; i < rooms.Count; i++)
		{
			GameObject go;
			if (i < objs.Count)
			{
				go = objs[i];
			}
			else
			{
				go = NGUITools.AddChild(roomGrid.gameObject, roomCellPrefab);
			}
			NGUITools.SetActive(go, true);

			RoomCell cell = go.GetComponent<RoomCell>();
			cell.scene = this;
			cell.roomID = rooms[i].id;
			// The label reads name (players/max), for example Fun (3/8).
			cell.nameLabel.text = string.Format("{0} ({1}/{2})", Utility.ToSafeString(rooms[i].name), rooms[i].players, rooms[i].maxPlayers);
			Utility.SetActive(cell.locked, rooms[i].hasSecret);
		}

		for (int i = rooms.Count; i < objs.Count; i++)
		{
			NGUITools.SetActive(objs[i], false);
		}

		roomGrid.repositionNow = true;
	}

	public void OnClickCreateRoom()
	{
		roomNameInput.value = string.Empty;
		roomSecretInput.value = string.Empty;
		Utility.SetActive(createRoomPanel, true);
	}

	public void OnClickCreateRoomOK()
	{
		// The room's player limit is the last entry of the mode's limits, so {4,6,8} gives 8; an
		// empty array would throw.
		int[] limits = Constants.Mode.GetPlayerLimits(_createRoomMode);

		CreateSubRoom createRoom = new CreateSubRoom();
		// Name and secret are trimmed, so a secret made only of spaces is sent empty.
		createRoom.name = roomNameInput.value.Trim();
		createRoom.mode = _createRoomMode;
		createRoom.playerLimit = limits[limits.Length - 1];
		createRoom.secret = roomSecretInput.value.Trim();

		Utility.SetActive(createRoomPanel, false);
		// The loading alert stays until a packet handler hides it, such as WelcomeRoom in the base
		// or JoinRoomResult here.
		showLoadingAlert();

		Utility.Log("CreateRoom " + createRoom.name + " mode " + createRoom.mode);
		ClientManager.SendPacket(Packet.Type.CREATE_ROOM, createRoom);
	}

	public void OnClickRefreshRooms()
	{
		SendGetRoomsPacket();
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

		// A follow by ID to another server goes back to ChangeChannelManager and keeps the saved
		// follow.
		if (followRoom.followRoomType == FollowRoomType.ID && followRoom.serverID != GameManager.Get().channel.serverID)
		{
			ChangeChannelManager.Get().CheckFollowRoom();
			return;
		}

		// Cleared before joining, so the follow is used only once.
		GameManager.Get().savedFollowRoom = null;
		JoinRoom(followRoom.roomID, followRoom.ignoreScret, string.Empty);
	}

	public void onClickRoomCell(long roomID)
	{
		TRoomStub room = _rooms.Find(r => r.id == roomID);
		// Rooms missing from the last list are joined without asking for a secret.
		if (room == null || !room.hasSecret)
		{
			JoinRoom(roomID, false, string.Empty);
			return;
		}

		GameManager.Get().showAlert(LocalizerUtility.Localized("Key_Secret"), Panel_Alert.ButtonType.INPUT, delegate(Panel_Alert sender, int result)
		{
			if (result == (int)Panel_Alert.RetValue.YES)
			{
				// The alert made for INPUT is cast to Panel_Input_Alert to read the typed
				// password.
				JoinRoom(roomID, false, ((Panel_Input_Alert)sender).text.Trim());
			}
		});
	}

	private void JoinRoom(long roomID, bool joinByInvite, string secret)
	{
		showLoadingAlert();

		JoinRoom joinRoom = new JoinRoom();
		joinRoom.roomID = roomID;
		joinRoom.joinByInvite = joinByInvite;
		joinRoom.secret = secret;

		Utility.Log("JoinRoom " + roomID);
		ClientManager.SendPacket(Packet.Type.JoinRoom, joinRoom);
	}

	public void OnClickReport()
	{
		reportPanel.show();
	}

	public void OnClickShop()
	{
		AwesomeSceneManager.Get().Load("Shop");
	}

	public void OnClickClan()
	{
		AwesomeSceneManager.Get().Load("Clan");
	}

	public void OnClickCollection()
	{
		AwesomeSceneManager.Get().Load("Collection");
	}

	public void OnClickLab()
	{
		AwesomeSceneManager.Get().Load("Scene_Laboratory");
	}

	public void OnClickTab(int index)
	{
		// Only the panel at the given index is active, and an index outside the array hides them
		// all.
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

	// the emblem button: the lobby's challenge panel opens with the player's emblems
	public void OnClickChallenge()
	{
		Utility.SetActive(challengePanel, true);
		challengePanel.Initialize();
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
		// After a cut scene that forced the music state, the music settings are restored from
		// PlayerPrefs, on and at full volume by default.
		if (TutorialManager.Get().forceChangeBGMState)
		{
			TutorialManager.Get().forceChangeBGMState = false;

			GameManager.Get().bgmEnabled = PlayerPrefs.GetInt("BGM_Enabled", 1) == 1;
			GameManager.Get().bgmVolume = PlayerPrefs.GetFloat("BGM_Volume", 1f);
		}

		PlayBGM(GameData.Get().themeBGM);
	}

	// the post box button: the lobby's post box panel opens and asks for the posts
	public void OnClickPostBox()
	{
		// Takes the first Panel_PostBox under the lobby, inactive ones included; if there is none,
		// [0] throws.
		Panel_PostBox postBox = GetComponentsInChildren<Panel_PostBox>(true)[0];
		Utility.SetActive(postBox, true);
		postBox.Initialize();
	}

	// the notices, events and attendance over the lobby (Scene_Notice unloads itself)
	public void ShowNotice()
	{
		// Additive keeps the lobby loaded under the notice scene.
		UnityEngine.SceneManagement.SceneManager.LoadScene("Notice", UnityEngine.SceneManagement.LoadSceneMode.Additive);
	}
}
