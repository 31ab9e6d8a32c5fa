/*
 * Runs a chat panel for either the lobby or a match. It keeps an on/off listening flag per
 * channel, draws entries from the shared GameManager chat list into either a single last-line
 * label or a scrollable table, and sends typed text to the server as a packet. Awake registers
 * with ClientManager and GameManager, publishes the singleton, and picks the starting channels and
 * UI size. ToBiggerUI and ToSmallerUI then step _uiType through the UIType order. handleEvent
 * keeps the megaphone buttons in step with the player's cash whenever a type-151 packet arrives,
 * and redraws when the room state changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using sylefen;

public class ChattingManager : MonoBehaviour, EventListener
{
	public static ChattingManager singleton;

	[SerializeField]
	private ChattingModeSelectButton[] _modeSelectBtns;

	[SerializeField]
	private ChattingModeEnableButton[] _modeEnableBtns;

	[SerializeField]
	private UIInput _input;

	[SerializeField]
	private UIInput _inputOneLine;

	[SerializeField]
	private UIScrollView _scrollView;

	[SerializeField]
	private UIChatTable _table;

	[SerializeField]
	private GameObject _prefab;

	[SerializeField]
	private UILabel _lastChat;

	[SerializeField]
	private bool _isLobby;

	[SerializeField]
	private GameObject _oneLineUI;

	[SerializeField]
	private GameObject _defaultUI;

	[SerializeField]
	private Panel_MegaphoneAlert _megaphoneWarnAlert;

	[SerializeField]
	private Panel_IngameChat_Small _ingameChatSmall;

	[SerializeField]
	private Panel_IngameChat_Default _ingameChatDefault;

	private ChattingManager.UIType _uiType;

	private ChattingManager.Type _chattingMode;

	/// <summary>
	/// Indexed by (int)Type, so it is sized by the trailing Count member; adding a channel before
	/// Count grows it automatically.
	/// </summary>
	private bool[] _isListening = new bool[(int)ChattingManager.Type.Count];

	public int MAX_CHAT_COUNT
	{
		get
		{
			// Is 13 only when a GameManager exists and its ChatWindowHistoryMinimum is set,
			// otherwise 30.
			return (!(GameManager.Get() != null) || !GameManager.Get().ChatWindowHistoryMinimum) ? ChattingManager.MAX_CHAT_COUNT_DEFAULT : ChattingManager.MAX_CHAT_COUNT_MIN;
		}
	}

	public Panel_IngameChat_Default ingameChatDefault
	{
		get
		{
			return this._ingameChatDefault;
		}
	}

	private FixedSizeList<ChatObject> chatList
	{
		get
		{
			return GameManager.Get().chatObjects;
		}
	}

	private bool disableRoomChatting
	{
		get
		{
			return GameManager.Get() != null && GameManager.Get().room != null && GameManager.Get().room.disableRoomChatting;
		}
	}

	private bool isStarted
	{
		get
		{
			return Scene_Game.Get() != null && (Scene_Game.Get().room != null && Scene_Game.Get().room.isStarted);
		}
	}

	public ChattingManager.Type chattingMode
	{
		get
		{
			return this._chattingMode;
		}
	}

	public UIInput input
	{
		get
		{
			// The lobby always uses _input; in a match, the one-line input is used only while in
			// OneLine mode.
			return (!this._isLobby && this._uiType == ChattingManager.UIType.OneLine) ? this._inputOneLine : this._input;
		}
	}

	private UIChatTable table
	{
		get
		{
			// In a match, the table and scroll view come from the default in-game panel, not from
			// the serialized fields.
			return (!this._isLobby) ? this._ingameChatDefault.table : this._table;
		}
	}

	private UIScrollView scrollView
	{
		get
		{
			return (!this._isLobby) ? this._ingameChatDefault.scrollView : this._scrollView;
		}
	}

	public void Awake()
	{
		ClientManager.Get().AddListener(this);
		GameManager.Get().addListener(this);
		if (this._input != null)
		{
			this._input.defaultText = LocalizerUtility.Localized("TEXT-CHATTING-DEFAULT-TEXT_MAX_LENGTH-1");
		}
		if (this._inputOneLine != null)
		{
			this._inputOneLine.defaultText = LocalizerUtility.Localized("TEXT-CHATTING-DEFAULT-TEXT_MAX_LENGTH-0");
		}
		ChattingManager.singleton = this;
		if (this._isLobby)
		{
			this._uiType = ChattingManager.UIType.OneLine;
			this.InitializeLobby();
		}
		else
		{
			this._uiType = ChattingManager.UIType.Default1;
			this.InitializeIngame();
		}
		// StartCoroutine runs RefreshDefaultUI synchronously up to its first yield, so the panel
		// swap there happens before the next line.
		base.StartCoroutine(this.RefreshDefaultUI(false));
		// Because this runs after the coroutine's synchronous part, the one-line panel ends up
		// active and the default panel hidden even when _uiType is Default1; the table refill
		// still follows at the end of the frame.
		this.RefreshOneLineUI();
	}

	private void OnDestroy()
	{
		ClientManager.Get().RemoveListener(this);
		GameManager.Get().removeListener(this);
		ChattingManager.singleton = null;
	}

	private void InitializeLobby()
	{
		this.SetListen(ChattingManager.Type.Clan, true, false);
		this.SetListen(ChattingManager.Type.Megaphone, true, false);
		this.SetListen(ChattingManager.Type.System, true, false);
		this.SetListen(ChattingManager.Type.Whisper, true, false);
		this._chattingMode = ChattingManager.Type.Clan;
		this.RefreshEnableBtns();
	}

	private void InitializeIngame()
	{
		// Room is listened to and selected unless room chatting is disabled and the game has
		// already started; in that case the mode becomes Team. Refresh is false because nothing is
		// drawn yet.
		this.SetListen(ChattingManager.Type.Room, !this.disableRoomChatting || !this.isStarted, false);
		this.SetListen(ChattingManager.Type.Clan, true, false);
		this.SetListen(ChattingManager.Type.Megaphone, true, false);
		this.SetListen(ChattingManager.Type.System, true, false);
		this.SetListen(ChattingManager.Type.Whisper, true, false);
		this._chattingMode = ((!this.disableRoomChatting || !this.isStarted) ? ChattingManager.Type.Room : ChattingManager.Type.Team);
		this.RefreshEnableBtns();
	}

	private void InitializeSize()
	{
		// If the shared list already has the wanted limit, only the table is resized. Otherwise
		// the list is rebuilt keeping only its newest entries, e.g. 30 entries with a max of 13
		// start copying at index 17 and keep indices 17 to 29.
		if (GameManager.Get().chatObjects.limit == this.MAX_CHAT_COUNT)
		{
			this.table.SetSize(this.MAX_CHAT_COUNT);
		}
		else
		{
			FixedSizeList<ChatObject> result = new FixedSizeList<ChatObject>(this.MAX_CHAT_COUNT);
			FixedSizeList<ChatObject> chatObjects = GameManager.Get().chatObjects;
			for (int i = ((chatObjects.Count <= this.MAX_CHAT_COUNT) ? 0 : (chatObjects.Count - this.MAX_CHAT_COUNT)); i < chatObjects.Count; i++)
			{
				ChatObject obj = chatObjects[i];
				result.Add(obj);
			}
			chatObjects.Clear();
			GameManager.Get().chatObjects = result;
		}
	}

	private void RefreshEnableBtns()
	{
		for (int i = 0; i < this._modeEnableBtns.Length; i++)
		{
			this._modeEnableBtns[i].RefreshSprite();
		}
	}

	public static Color GetChatColor(ChattingManager.Type type, bool halfAlpha = false)
	{
		switch (type)
		{
		case ChattingManager.Type.Room:
			return (!halfAlpha) ? Color.white : new Color(1f, 1f, 1f, 0.5f);
		case ChattingManager.Type.Team:
			return new Color(0.6f, 0.8509804f, 0.91764706f, (!halfAlpha) ? 1f : 0.5f);
		case ChattingManager.Type.Clan:
			return new Color(0.95686275f, 0.45490196f, 0.81960785f, (!halfAlpha) ? 1f : 0.5f);
		case ChattingManager.Type.System:
			return new Color(1f, 0.99607843f, 0f, (!halfAlpha) ? 1f : 0.5f);
		default:
			return new Color(0.9607843f, 0.5176471f, 0f, (!halfAlpha) ? 1f : 0.5f);
		}
	}

	public void SendChat(string text, ChattingManager.Type type)
	{
		// Whitespace-only input is dropped without sending. Text is word-filtered and packed with
		// the channel as an int and the sender's player id.
		text = text.Trim();
		if (text.Length == 0)
		{
			return;
		}
		Packet packet = new Packet();
		packet.type = (Packet.Type)111;
		Say say;
		say = new Say
		{
			text = BadWordFilter.filterString(text)
		};
		say.type = (int)type;
		say.playerID = GameManager.Get().myPlayer.id;
		Utility.AppendValue(packet, say);
		ClientManager.SendPacket(packet, true);
	}

	public void SetChattingMode(ChattingManager.Type type)
	{
		this._chattingMode = type;
		// Deselects only the other buttons; the matching button is left as it is.
		for (int i = 0; i < this._modeSelectBtns.Length; i++)
		{
			ChattingModeSelectButton chattingModeSelectButton = this._modeSelectBtns[i];
			if (chattingModeSelectButton.type != type)
			{
				chattingModeSelectButton.OnDeselectBtn();
			}
		}
		this.input.defaultText = LocalizerUtility.Localized("TEXT-CHATTING-DEFAULT-TEXT_MAX_LENGTH-1");
		if (type == ChattingManager.Type.Megaphone)
		{
			// The megaphone placeholder is formatted with the current megaphone price.
			this.input.defaultText = string.Format(LocalizerUtility.Localized("TEXT-CHATTING-DEFAULT-TEXT_MAX_LENGTH-0"), GameData.Get().megaPhonePrice);
		}
		if (!this.IsListening(type))
		{
			// Picking a channel that was muted turns listening back on and redraws.
			this.SetListen(type, true, true);
		}
		for (int j = 0; j < this._modeEnableBtns.Length; j++)
		{
			if (this._modeEnableBtns[j].type == type)
			{
				this._modeEnableBtns[j].RefreshSprite();
			}
		}
	}

	public bool IsListening(ChattingManager.Type type)
	{
		// For System messages, when the current Scene_Game room has mode 18,
		// GameManager.PlazaJoinMessageEnabled must also be true. Every other case just reads the
		// flag.
		return (type != ChattingManager.Type.System) ? this._isListening[(int)type] : ((Scene_Game.Get() == null || Scene_Game.Get().room == null || Scene_Game.Get().room.mode != 18) ? this._isListening[(int)type] : (this._isListening[(int)type] && GameManager.Get().PlazaJoinMessageEnabled));
	}

	public void SetListen(ChattingManager.Type type, bool set, bool refresh = true)
	{
		this._isListening[(int)type] = set;
		if (refresh)
		{
			if (this._uiType == ChattingManager.UIType.OneLine)
			{
				this.RefreshOneLineText();
			}
			else
			{
				this.RefreshTable(true);
			}
		}
	}

	public void OnSubmitChatting()
	{
		if (Utility.IsNullOrEmpty(this.input.value))
		{
			return;
		}
		if (this.chattingMode == ChattingManager.Type.Megaphone)
		{
			this.MegaphoneChat();
		}
		else
		{
			this.SendChatAndClear();
		}
	}

	private void MegaphoneChat()
	{
		long value;
		// The pref holds DateTime ticks; a missing or unparsable value parses to 0, which always
		// counts as more than a day ago. If more than a day has passed since that time, the alert
		// panel is shown instead of sending, and nothing is sent here.
		long.TryParse(PlayerPrefs.GetString("megaPhoneAlert", string.Empty), out value);
		DateTime lastUsed = new DateTime(value);
		if (lastUsed.AddDays(1.0) < DateTime.UtcNow)
		{
			if (this._megaphoneWarnAlert != null)
			{
				this._megaphoneWarnAlert.Show();
			}
		}
		else
		{
			this.SendChatAndClear();
		}
	}

	public void SendChatAndClear()
	{
		// Reads the label text rather than input.value, strips "[c][-]" sequences, and passes the
		// result to Utility.ZHSubstring with limit 60 before sending on the current channel.
		this.input.label.text = this.input.label.text.Replace("[c][-]", string.Empty);
		this.SendChat(Utility.ZHSubstring(this.input.label.text, 60, false), this.chattingMode);
		this.input.value = null;
	}

	public void RefreshTable(bool removeAll)
	{
		if (removeAll)
		{
			this.RemoveTable();
		}
		// Entries on muted channels are skipped by AddChatToTable; the scroll is reset once at the
		// end, not per line.
		for (int i = 0; i < this.chatList.Count; i++)
		{
			ChatObject obj = this.chatList[i];
			this.AddChatToTable(obj, false);
		}
		this.scrollView.ResetPosition();
	}

	private void RemoveTable()
	{
		this.table.Clear();
	}

	private void AddChatToTable(ChatObject obj, bool resetView = true)
	{
		if (!this.IsListening(obj.type))
		{
			return;
		}
		this.table.Add(this.ChatObjectToString(obj));
		if (resetView)
		{
			this.scrollView.ResetPosition();
		}
	}

	public void ToBiggerUI()
	{
		// The lobby stops at Default1 and a match at Default2; in the lobby one step up from
		// OneLine is Default0.
		if (this._isLobby)
		{
			if (this._uiType == ChattingManager.UIType.Default1)
			{
				return;
			}
		}
		else if (this._uiType == ChattingManager.UIType.Default2)
		{
			return;
		}
		// Unity cannot start a coroutine on an inactive object, so size changes are ignored while
		// hidden.
		if (!Utility.IsActive(base.gameObject))
		{
			return;
		}
		// Relies on the UIType declaration order for ++ and -- stepping.
		this._uiType++;
		base.StartCoroutine(this.RefreshDefaultUI(true));
	}

	public void ToSmallerUI()
	{
		if (this._uiType == ChattingManager.UIType.OneLine)
		{
			return;
		}
		if (!Utility.IsActive(base.gameObject))
		{
			return;
		}
		this._uiType--;
		if (this._uiType == ChattingManager.UIType.OneLine)
		{
			this.RefreshOneLineUI();
		}
		else
		{
			base.StartCoroutine(this.RefreshDefaultUI(true));
		}
	}

	public void SetOneLineUI()
	{
		if (this._uiType == ChattingManager.UIType.OneLine)
		{
			return;
		}
		this._uiType = ChattingManager.UIType.OneLine;
		this.RefreshOneLineUI();
	}

	private void RefreshOneLineUI()
	{
		this._oneLineUI.SetActive(true);
		this._defaultUI.SetActive(false);
		if (this._ingameChatSmall != null)
		{
			this._ingameChatSmall.RefreshUI();
		}
		this.RefreshOneLineText();
	}

	private void RefreshOneLineText()
	{
		string text = string.Empty;
		// Walks from the newest entry backwards and shows the first one on a listened channel; the
		// label is emptied if none qualify.
		int i = this.chatList.Count - 1;
		while (i >= 0)
		{
			ChatObject chatObject = this.chatList[i];
			if (this.IsListening(chatObject.type))
			{
				text = this.ChatObjectToString(chatObject);
				break;
			}
			i--;
		}
		this._lastChat.text = text;
	}

	private IEnumerator RefreshDefaultUI(bool dontChangeBtns = true)
	{
		this.InitializeSize();
		this._oneLineUI.SetActive(false);
		this._defaultUI.SetActive(true);
		if (this._ingameChatDefault != null)
		{
			this._ingameChatDefault.RefreshUI(this._uiType);
		}
		if (dontChangeBtns)
		{
			// With dontChangeBtns, megaphone select buttons are disabled when cash is below the
			// price. Otherwise the first select button is chosen.
			if (GameManager.Get() != null && GameManager.Get().myPlayer != null && GameManager.Get().myPlayer.tplayer.@private.cashMoney < GameData.Get().megaPhonePrice)
			{
				for (int i = 0; i < this._modeSelectBtns.Length; i++)
				{
					if (this._modeEnableBtns[i].type == ChattingManager.Type.Megaphone)
					{
						this._modeSelectBtns[i].SetDisable(true);
					}
				}
			}
		}
		else
		{
			this._modeSelectBtns[0].OnSelectBtn();
		}
		// The table is rebuilt only after the end-of-frame wait, so the panel changes above are
		// applied first.
		yield return new WaitForEndOfFrame();
		this.RefreshTable(true);
		yield break;
	}

	public void handleEvent(GameEvent e)
	{
		if (e.type == GameEventType.SOCKET_GOT_PACKET)
		{
			Packet packet = e.args[0] as Packet;
			if ((int)packet.type == 151)
			{
				PlayerUpdated extensible = Utility.GetExtensible<PlayerUpdated>(packet);
				GameManager.Get().myPlayer.tplayer = extensible.player;
				// Pairs select button i with enable button i, so both arrays must list channels in
				// the same order and the select array must not be longer.
				for (int i = 0; i < this._modeSelectBtns.Length; i++)
				{
					if (this._modeEnableBtns[i].type == ChattingManager.Type.Megaphone)
					{
						this._modeSelectBtns[i].SetDisable(GameManager.Get().myPlayer.tplayer.@private.cashMoney < GameData.Get().megaPhonePrice);
					}
				}
				// If the player can no longer afford the megaphone while it is selected, selection
				// falls back to the first button and all others are deselected.
				if (GameManager.Get().myPlayer.tplayer.@private.cashMoney < GameData.Get().megaPhonePrice && this.chattingMode == ChattingManager.Type.Megaphone)
				{
					this._modeSelectBtns[0].OnSelectBtn();
					for (int j = 1; j < this._modeSelectBtns.Length; j++)
					{
						this._modeSelectBtns[j].OnDeselectBtn();
					}
				}
			}
		}
		else if (e.type == GameEventType.ROOM_STATE_CHANGED)
		{
			this.RefreshGameStarted();
		}
	}

	public void AddChat(ChatObject obj)
	{
		this.chatList.Add(obj);
		// In OneLine mode only the label changes; the trimming below and the table append happen
		// only in table modes.
		if (this._uiType == ChattingManager.UIType.OneLine)
		{
			this.RefreshOneLineText();
			return;
		}
		if (this.chatList.Count > this.MAX_CHAT_COUNT)
		{
			// Drops the single oldest entry once the list exceeds MAX_CHAT_COUNT, before appending
			// the new one to the table with a scroll reset.
			this.chatList.Remove(this.chatList[0]);
		}
		this.AddChatToTable(obj, true);
	}

	public void AddReportChat(ReportChat obj)
	{
		// System entries are not stored, but the size trim still runs. It removes one oldest entry
		// per call, keeping the list at 30 when it grows by one at a time.
		if (obj.type != ChattingManager.Type.System)
		{
			GameManager.Get().reportChatObjects.Add(obj);
		}
		if (GameManager.Get().reportChatObjects.Count > ChattingManager.MAX_CHAT_COUNT_DEFAULT)
		{
			GameManager.Get().reportChatObjects.RemoveAt(0);
		}
	}

	public void AddChat(string text, Color color, ChattingManager.Type type = ChattingManager.Type.System)
	{
		ChatObject obj = new ChatObject(text, color, type);
		this.AddChat(obj);
	}

	private string ChatObjectToString(ChatObject obj)
	{
		// Produces an NGUI-style colored line: the hex color in brackets, then "[c]" and a space,
		// then the text after Utility.CloseNGUISymbols.
		return string.Format("[{0}][c] {1}", Utility.ColorToHex(obj.Color), Utility.CloseNGUISymbols(obj.Text));
	}

	public void ShowLeftGas()
	{
		// Posts the player's current cash as a System line in the system color.
		int cashMoney = GameManager.Get().myPlayer.tplayer.@private.cashMoney;
		string text = string.Format(LocalizerUtility.Localized("TEXT-ALERT-MESSAGE-HAVE_COUNT-0"), cashMoney);
		this.AddChat(text, ChattingManager.GetChatColor(ChattingManager.Type.System, false), ChattingManager.Type.System);
	}

	public void RefreshGameStarted()
	{
		// Skipped while this object is inactive; otherwise the current mode is redrawn, and the
		// default-mode path keeps existing button states.
		if (!base.gameObject.activeSelf)
		{
			return;
		}
		if (this._uiType == ChattingManager.UIType.OneLine)
		{
			this.RefreshOneLineUI();
		}
		else
		{
			base.StartCoroutine(this.RefreshDefaultUI(true));
		}
	}

	public void RefreshDisableRoom()
	{
		// Only reapplies the default panel layout for the current size; channel flags and the
		// table are untouched.
		if (this._ingameChatDefault != null)
		{
			this._ingameChatDefault.RefreshUI(this._uiType);
		}
	}

	public const int MAX_CHAT_COUNT_MIN = 13;

	public const int MAX_CHAT_COUNT_DEFAULT = 30;

	/// <summary>
	/// Values double as indices into _isListening and as the int sent in the Say packet; Count must
	/// stay last.
	/// </summary>
	public enum Type
	{
		Room,
		Team,
		Clan,
		Megaphone,
		System,
		Whisper,
		Count
	}

	/// <summary>
	/// Order defines size steps from smallest to largest for ToBiggerUI and ToSmallerUI.
	/// </summary>
	public enum UIType
	{
		OneLine,
		Default0,
		Default1,
		Default2
	}
}
