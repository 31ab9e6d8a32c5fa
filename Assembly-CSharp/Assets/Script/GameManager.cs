/*
 * Holds client-wide state behind a single instance: saved user settings, feature flags sent by the
 * server, login and room data, screen and request lock counters, and popup and alert bookkeeping.
 * The constructor reads every setting from PlayerPrefs and moves two older BGM keys over to new
 * ones. Most setters write the new value straight back and save. handleLogined must run before
 * anything that reads loginResult, because it stores the login payload, builds MyPlayer, fills the
 * gas event table and overwrites feature flags from the result's key-value map. Alerts and the
 * emblem animation are added as children of root, so they show nothing until root is set.
 */
using UnityEngine;
using System.Collections;

using System;
using System.Text;
using System.Security.Cryptography;

using com.ootii.Messages;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

using sylefen;


public class GameManager : EventDispatcher
{
	/// <summary>
	/// Built during type initialization, so every PlayerPrefs read in the constructor happens the
	/// first time the class is used.
	/// </summary>
	private static readonly GameManager _singleton = new GameManager();

	public const string SCENE_PLAY = "TestingGround";
	// 결과 화면(Panel_GameResult)은 게임 씬 안에 있음
	public const string SCENE_RESULT = SCENE_PLAY;

	public static GameManager Get()
	{
		return _singleton;
	}

	private GameManager()
	{
		// An old BGMEnabled value other than -1 is used once, then that key is overwritten with -1
		// so later launches read AudioBGMEnabled instead. The moved value is not written to the
		// new key here; it only reaches AudioBGMEnabled the next time bgmEnabled is set, for
		// example by InitAudio.
		int legacyBgmEnabled = PlayerPrefs.GetInt("BGMEnabled", -1);
		if(legacyBgmEnabled != -1)
		{
			_bgmEnabled = legacyBgmEnabled == 1;
			PlayerPrefs.SetInt("BGMEnabled", -1);
			PlayerPrefs.Save();
		}
		else
		{
			_bgmEnabled = PlayerPrefs.GetInt("AudioBGMEnabled", 1) == 1;
		}

		// Same one-time move for the volume, with -1f as the "not present" marker, so a stored old
		// volume of exactly -1 is treated as absent.
		float legacyBgmVolume = PlayerPrefs.GetFloat("BGMVolume", -1f);
		if(legacyBgmVolume != -1f)
		{
			_bgmVolume = legacyBgmVolume;
			PlayerPrefs.SetFloat("BGMVolume", -1f);
			PlayerPrefs.Save();
		}
		else
		{
			_bgmVolume = PlayerPrefs.GetFloat("AudioBGMVolume", 1.0f);
		}

		_fxEnabled = PlayerPrefs.GetInt("AudioFxEnabled", 1) == 1;
		_fxVolume = PlayerPrefs.GetFloat("AudioFxVolume", 1.0f);
		_controllerCenterCircleEnabled = PlayerPrefs.GetInt("ControllerCenterCircleEnabled", 0) == 1;
		_inviteRoomEnabled = PlayerPrefs.GetInt("InviteRoomEnabled", 1) == 1;
		_friendRequestEnabled = PlayerPrefs.GetInt("FriendRequestEnabled", 1) == 1;
		_hidePlayerListEnabled = PlayerPrefs.GetInt("HidePlayerListEnabled", 1) == 1;
		_hidePlayerListAnimationEnabled = PlayerPrefs.GetInt("HidePlayerListAnimationEnabled", 1) == 1;
		_plazaEmblemShowEnabled = PlayerPrefs.GetInt("PlazaEmblemShowEnabled", 1) == 1;
		_plazaJoinMessageEnabled = PlayerPrefs.GetInt("PlazaJoinMessageEnabled", 1) == 1;
		_chatWindowHistoryMinimum = PlayerPrefs.GetInt("ChatWindowHistoryMinimum", 1) == 1;
		_hideShadow = PlayerPrefs.GetInt("HideShadow", 0) == 1;

		// Without a stored choice, the device is classed by memory in megabytes: 3072 gives true,
		// 1536 gives false. The HighEnd setter only writes when the value changes and _highEnd
		// starts false, so only a true result is saved; a false result is probed again on later
		// launches.
		if(PlayerPrefs.HasKey("HighEnd"))
		{
			_highEnd = PlayerPrefs.GetInt("HighEnd", 1) == 1;
		}
		else
		{
			int systemMemory;

			try
			{
				systemMemory = SystemInfo.systemMemorySize;
				Utility.Log("[Meminfo:" + systemMemory.ToString());
				HighEnd = systemMemory >= 2048;
			}
			catch(Exception e)
			{
				Utility.Log("[Meminfo: exception;" + e.ToString());
				HighEnd = false;
			}
		}
		// PlayerPrefs has no long type, so the last watch time is stored as a string and parsed
		// here; a non-numeric stored value makes long.Parse throw inside the constructor. A count
		// of -1 means never set, which UpdateVideoAdvCount treats as needing a reset.
		_lastVideoWatchedTime = (ObscuredLong)long.Parse(PlayerPrefs.GetString("lastVideoAdvWatchedTime", "0"));
		_videoAdvCount = (ObscuredInt)PlayerPrefs.GetInt("lastVideoAdvWatchedCount", -1);
		_snowEffect = PlayerPrefs.GetInt("SnowEffect", 1) == 1;
		_useHitEffect = PlayerPrefs.GetInt("UseHitEffect", 1) == 1;
		// Chat history capacity is fixed here: 13 entries when the minimum-history option is on,
		// 30 otherwise. Changing ChatWindowHistoryMinimum later does not resize this list.
		chatObjects = new FixedSizeList<ChatObject>(_chatWindowHistoryMinimum ? 13 : 30);
		reportChatObjects = new FixedSizeList<ReportChat>(30);
	}
	
	public string gameToken = string.Empty;
	public long roomID = -1;


	public MyPlayer myPlayer {get;set;}
	
	public MyPlayerUnit myPlayerUnit {get;set;}
	public readonly bool useGameServer;
	public Room room;
	public Controller controller = new Controller();
	private int _bjModeLevel;
	
	/// <summary>
	/// Nested lock counter: each lockScreen needs a matching unlockScreen, and isLocked stays true
	/// until every lock has been released.
	/// </summary>
	private int lockCount = 0;
	public bool isLocked
	{
		get
		{
			return !(lockCount == 0);
		}
	}
	/// <summary>
	/// Separate counter with the same rules, used by lockRequest and unlockRequest.
	/// </summary>
	private int requestLockCount = 0;
	public bool isRequestLocked
	{
		get
		{
			return !(requestLockCount == 0);
		}
	}

	/// <summary>
	/// The levels add up: a level of 2 turns on both BJModeLevel1 and BJModeLevel2, a level of 1
	/// only the first, and 0 neither.
	/// </summary>
	public bool BJModeLevel1
	{
		get
		{
			return _bjModeLevel >= 1;
		}
	}

	public bool BJModeLevel2
	{
		get
		{
			return _bjModeLevel >= 2;
		}
	}

	/// <summary>
	/// The setter writes to PlayerPrefs without calling Save, so the value is flushed by the next
	/// Save from any setter or when Unity shuts down.
	/// </summary>
	public ObscuredInt videoAdvCount
	{
		get
		{
			return _videoAdvCount;
		}
		set 
		{
			_videoAdvCount = value;
			PlayerPrefs.SetInt("lastVideoAdvWatchedCount",_videoAdvCount);
		}
	}

	/// <summary>
	/// Stored as DateTime ticks in string form; UpdateVideoAdvCount turns it back into a DateTime
	/// with new DateTime(ticks).
	/// </summary>
	public ObscuredLong lastVideoAdvWatchedTime
	{
		get
		{
			return _lastVideoWatchedTime;
		}
		set 
		{
			_lastVideoWatchedTime = value;
			PlayerPrefs.SetString("lastVideoAdvWatchedTime", _lastVideoWatchedTime.ToString());
		}
	}

	private bool _snowEffect;

	public bool showSnow {
		get {
			return _snowEffect;
		}
		set {
			_snowEffect = value;
			PlayerPrefs.SetInt("SnowEffect", value ? 1 : 0);
			PlayerPrefs.Save();
		}
	}

	private bool _bgmEnabled = true;

	/// <summary>
	/// Turning BGM off sets the BGM category volume to 0 but keeps _bgmVolume, so turning it back
	/// on restores the previous level.
	/// </summary>
	public bool bgmEnabled
	{
		get
		{
			return _bgmEnabled;
		}
		set
		{
			_bgmEnabled = value;
			PlayerPrefs.SetInt("AudioBGMEnabled", value ? 1 : 0);
			PlayerPrefs.Save();
			
			AudioController.SetCategoryVolume("BGM", value ? bgmVolume : 0);
		}
	}
	
	private float _bgmVolume;
	
	/// <summary>
	/// Ignored while BGM is off: the new volume is neither stored nor applied, so a change made
	/// while muted is lost.
	/// </summary>
	public float bgmVolume
	{
		get
		{
			return _bgmVolume;
		}
		set
		{
			if(_bgmEnabled)
			{
				_bgmVolume = value;
				
				PlayerPrefs.SetFloat("AudioBGMVolume", _bgmVolume);
				PlayerPrefs.Save();
				
				AudioController.SetCategoryVolume("BGM", value);
			}
		}
	}
	
	private bool _fxEnabled = true;
	
	/// <summary>
	/// Same pattern as bgmEnabled, for the Fx audio category.
	/// </summary>
	public bool fxEnabled
	{
		get
		{
			return _fxEnabled;
		}
		set
		{
			_fxEnabled = value;
			
			PlayerPrefs.SetInt("AudioFxEnabled", value ? 1 : 0);
			PlayerPrefs.Save();
			
			AudioController.SetCategoryVolume("Fx", value ? fxVolume : 0);
		}
	}
	
	private float _fxVolume;
	
	/// <summary>
	/// Same rule as bgmVolume: changes are dropped while Fx is off.
	/// </summary>
	public float fxVolume
	{
		get
		{
			return _fxVolume;
		}
		set
		{
			if(_fxEnabled)
			{
				_fxVolume = value;
				
				PlayerPrefs.SetFloat("AudioFxVolume", _fxVolume);
				PlayerPrefs.Save();
				
				AudioController.SetCategoryVolume("Fx", value);
			}
		}
	}
	
	private bool _inviteRoomEnabled = true;
	
	public bool inviteRoomEnabled
	{
		get
		{
			return _inviteRoomEnabled;
		}
		set
		{
			_inviteRoomEnabled = value;

			PlayerPrefs.SetInt("InviteRoomEnabled", value ? 1 : 0);
			PlayerPrefs.Save();
		}
	}
	
	private bool _friendRequestEnabled = true;
	
	public bool friendRequestEnabled
	{
		get
		{
			return _friendRequestEnabled;
		}
		set
		{
			_friendRequestEnabled = value;
			
			PlayerPrefs.SetInt("FriendRequestEnabled", value ? 1 : 0);
			PlayerPrefs.Save();
		}
	}
	
	
	
	public bool hasLogined = false;
	public LoginResult loginResult;
	public TChannel channel;
	
	public bool isSceneInitLoaded = false;
	
	public UIPanel root;

	public Scene_Base currentScene;
	
	public int patchsetVersion = 0;
	public bool skipNotice = false;
	
	private bool _logCallbackRegistered = false;
	public bool LogCallbackRegistered
	{
		get
		{
			return _logCallbackRegistered;
		}
	}
	
	private bool _hidePlayerListEnabled = true;
	public bool HidePlayerListEnabled
	{
		get
		{
			return _hidePlayerListEnabled;
		}
		set
		{
			_hidePlayerListEnabled = value;
			
			PlayerPrefs.SetInt("HidePlayerListEnabled", value ? 1 : 0);
			PlayerPrefs.Save();
		}
	}
	
	private bool _hidePlayerListAnimationEnabled = true;
	public bool HidePlayerListAnimationEnabled
	{
		get
		{
			return _hidePlayerListAnimationEnabled;
		}
		set
		{
			_hidePlayerListAnimationEnabled = value;
			
			PlayerPrefs.SetInt("HidePlayerListAnimationEnabled", value ? 1 : 0);
			PlayerPrefs.Save();
		}
	}

	private bool _plazaEmblemShowEnabled = true;
	public bool PlazaEmblemShowEnabled
	{
		get
		{
			return _plazaEmblemShowEnabled;
		}
		set
		{
			_plazaEmblemShowEnabled = value;
			
			PlayerPrefs.SetInt("PlazaEmblemShowEnabled", value ? 1 : 0);
			PlayerPrefs.Save();
		}
	}
	
	private bool _plazaJoinMessageEnabled = true;
	public bool PlazaJoinMessageEnabled
	{
		get
		{
			return _plazaJoinMessageEnabled;
		}
		set
		{
			_plazaJoinMessageEnabled = value;
			
			PlayerPrefs.SetInt("PlazaJoinMessageEnabled", value ? 1 : 0);
			PlayerPrefs.Save();
		}
	}

	private bool _controllerCenterCircleEnabled;
	public bool ControllerCenterCircleEnabled
	{
		get
		{
			return _controllerCenterCircleEnabled;
		}
		set
		{
			_controllerCenterCircleEnabled = value;
			PlayerPrefs.SetInt("ControllerCenterCircleEnabled", value ? 1 : 0);
			PlayerPrefs.Save();
		}
	}

	private bool _chatWindowHistoryMinimum = true;
	/// <summary>
	/// Only saved when the value actually changes. chatObjects reads this setting just once, in the
	/// constructor, so a new choice takes effect only when the singleton is next built, that is, on
	/// the next launch.
	/// </summary>
	public bool ChatWindowHistoryMinimum
	{
		get
		{
			return _chatWindowHistoryMinimum;
		}
		set
		{
			if(_chatWindowHistoryMinimum != value)
			{
				_chatWindowHistoryMinimum = value;
				PlayerPrefs.SetInt("ChatWindowHistoryMinimum", value ? 1 : 0);
				PlayerPrefs.Save();
			}
		}
	}

	private bool _hideShadow = false;
	public bool HideShadow
	{
		get
		{
			return _hideShadow;
		}
		set
		{
			if(_hideShadow != value)
			{
				_hideShadow = value;
				PlayerPrefs.SetInt("HideShadow", value ? 1 : 0);
				PlayerPrefs.Save();
			}
		}
	}

	private bool _highEnd;
	public bool HighEnd
	{
		get
		{
			return _highEnd;
		}
		set
		{
			if(_highEnd != value)
			{
				_highEnd = value;
				PlayerPrefs.SetInt("HighEnd", value ? 1 : 0);
				PlayerPrefs.Save();
			}
		}
	}

	/// <summary>
	/// This and the following flags have getters only. handleLogined overwrites them from the login
	/// key-values, and the field initializers are the fallback when the server sends no matching
	/// key.
	/// </summary>
	private bool _iosGiftEnabled;

	public bool IOSGiftEnabled
	{
		get
		{
			return _iosGiftEnabled;
		}
	}

	private bool _coupleEnabled = true;

	public bool CoupleEnabled {
		get {
			return _coupleEnabled;
		}
	}

	private bool _ladderEnabled = true;
	
	public bool LadderEnabled {
		get {
			return _ladderEnabled;
		}
	}

	private bool _clanRoomEnabled = true;

	public bool ClanRoomEnabled
	{
		get
		{
			return _clanRoomEnabled;
		}
	}

	private bool _petEnabled = true;

	public bool PetEnabled
	{
		get
		{
			return _petEnabled;
		}
	}

	private bool _plazaEnabled = true;
	
	public bool PlazaEnabled
	{
		get
		{
			return _plazaEnabled;
		}
	}
	
	private bool _defenseEnabled = true;
	
	public bool DefenseEnabled
	{
		get
		{
			return _defenseEnabled;
		}
	}
	
	/// <summary>
	/// Default of 6 is kept unless the login result carries a Defense2Count key.
	/// </summary>
	private int _defense2Count = 6;
	public int Defense2Count
	{
		get
		{
			return _defense2Count;
		}
	}

	/// <summary>
	/// Filled from the Hyper_NewMovePacketLimit key; the next two flags use
	/// Hyper_NewMovePacket2Limit and Hyper_SelfAttacked.
	/// </summary>
	private bool _newmovepacketEnabled;
	public bool NewMovePacketEnabled
	{
		get
		{
			return _newmovepacketEnabled;
		}
	}

    private bool _newmovepacket2Enabled;
    public bool NewMovePacket2Enabled
    {
        get
        {
            return _newmovepacket2Enabled;
        }
    }

    private bool _selfAttackedEnabled;
    public bool SelfAttackedEnabled
    {
        get
        {
            return _selfAttackedEnabled;
        }
    }

    private bool _autoMoveEnabled;
    public bool AutoMoveEnabled
    {
        get
        {
            return _autoMoveEnabled;
        }
    }

    private bool _useNewDF2EP3Stage1Enabled;
    public bool UseNewDF2EP3Stage1Enabled
    {
        get
        {
            return _useNewDF2EP3Stage1Enabled;
        }
    }

    private bool _useDF2DieEffect;
    public bool UseDF2DieEffect
    {
        get
        {
            return _useDF2DieEffect;
        }
    }

    private bool _canGiftCash = false;
    public bool CanGiftCash
    {
        get
        {
            return _canGiftCash;
        }
    }
    
    public TGameOptions gameOptions = new TGameOptions();
	
	/// <summary>
	/// False before login, because myPlayer stays null until handleLogined creates it.
	/// </summary>
	public bool hasRemoveADItem //(장착한 광고제거 권 있는지 판단)
	{
		get
		{
			return myPlayer != null && myPlayer.hasValidItem(9003, false);
		
		}
	}
	/// <summary>
	/// -1 means no value came from the server; the same holds for GasEvent.
	/// </summary>
	private int _currentEvent = -1;
	public int CurrentEvent
	{
		get
		{
			return _currentEvent;
		}
	}

	/// <summary>
	/// Set back to 0 at every login before the key is read, unlike the other values here, so it
	/// never carries over from an earlier login.
	/// </summary>
	private int _currentAttendance = 0;
	public int CurrentAttendance
	{
		get
		{
			return _currentAttendance;
		}
	}

	private int _gasEvent = -1;
	public int GasEvent
	{
		get
		{
			return _gasEvent;
		}
	}

	private bool _valentineEventEnabled;
	public bool ValentineEventEnabled
	{
		get
		{
			return _valentineEventEnabled;
		}
	}

	public int valentineMineral;
	public int valentineEventSuccessNumber;
	
	/// <summary>
	/// Maps each id in Constants.ItemID.GAS_ITEMS to its server value, with -1 meaning none; it is
	/// cleared and rebuilt at every login.
	/// </summary>
	public Dictionary<int, int> GasEventDic = new Dictionary<int, int>();
	/// <summary>
	/// Returns -1 both for unknown ids and for cleared ones, so callers cannot tell the two apart.
	/// </summary>
	public int GetGasEventValue(int resourceID)
	{
		if (GasEventDic.ContainsKey(resourceID))
		{
			return GasEventDic[resourceID];
		}
		return -1;
	}
	
	/// <summary>
	/// Marks an entry as used by setting it to -1 instead of removing it; unknown ids are ignored,
	/// so no new key is ever added.
	/// </summary>
	public void ClearGasEventValue(int resourceID)
	{
		if (GasEventDic.ContainsKey(resourceID))
		{
			GasEventDic[resourceID] = -1;
		}
	}

	/// <summary>
	/// popups holds raw GameObjects that receive stacked panel depths; popupPanels holds PopupPanel
	/// objects that handle the back action themselves. Neither list accepts duplicates.
	/// </summary>
	private List<GameObject> popups = new List<GameObject>();
	private List<GameObject> popupPanels = new List<GameObject>();

	private bool _useHitEffect;

	public bool UseHitEffect {
		get {
			return _useHitEffect;
		}
		
		set {
			if (_useHitEffect != value)
			{
				_useHitEffect = value;
				PlayerPrefs.SetInt("UseHitEffect", value ? 1 : 0);
				PlayerPrefs.Save();
			}
		}
	}

	/// <summary>
	/// Default of 5 until something sets it; unlike most settings here it is never saved.
	/// </summary>
	private int _chatReportCount = 5;
	public int ChatReportCount
	{
		get
		{
			return _chatReportCount;
		}
		
		set 
		{
			_chatReportCount = value;
		}
	}

	public FollowRoom savedFollowRoom = null;

	public bool playerKicked = false;

	public string shopAction;

	public FixedSizeList<ChatObject> chatObjects;
	public FixedSizeList<ReportChat> reportChatObjects;

	public int accountType;

	public ServerManager.Server curPLAZAServer;

	/// <summary>
	/// Runs the setters again with the current values. This applies the loaded settings to
	/// AudioController, which the constructor does not do, and writes them to the new keys.
	/// </summary>
	public void InitAudio()
	{
		bgmEnabled = _bgmEnabled;
		fxEnabled = _fxEnabled;
	}

	public void lockScreen() {
		lockCount++;
	}

	/// <summary>
	/// Clamped at zero, so an extra unlock cannot push the count below zero.
	/// </summary>
	public void unlockScreen() {
		lockCount = Math.Max(0, lockCount - 1);
	}

	public void lockRequest() {
		requestLockCount++;
	}
	
	public void unlockRequest() {
		requestLockCount = Math.Max(0, requestLockCount - 1);
	}

	/// <summary>
	/// Reports the purchase with the ONE store item id when Constants.ONESTORE is set, otherwise
	/// with the Google item id, and casts the price to float.
	/// </summary>
	public void TapjoyTrackPurchase(ResourceItem item)
	{
		TapjoyUnity.Tapjoy.TrackPurchase(Constants.ONESTORE ? item.onestoreItemID : item.googleItemID, (float)item.realPrice);
	}

	/// <summary>
	/// Panels are only recorded, with no depth change, unlike the GameObject overload.
	/// </summary>
	public void addPopup(PopupPanel panel)
	{
		if (popupPanels.Contains(panel.gameObject))
		{
			return;
		}
		popupPanels.Add(panel.gameObject);
	}
	
	public void addPopup(GameObject obj)
	{
		if(popups.Contains(obj))
		{
			return;
		}
		
		// Depth goes up by 10 for each popup already listed: the first gets 120, the third 140.
		// Objects without a UIPanel are still tracked.
		UIPanel p = obj.GetComponent<UIPanel>();
			
		if(p != null)
		{
			p.depth = 120 + (10 * popups.Count);
		}
		
		popups.Add(obj);
	}

	public void removePopup(GameObject obj)
	{
		popups.Remove(obj);
	}

	public void removePopup(PopupPanel panel)
	{
		popupPanels.Remove(panel.gameObject);
	}
	
	/// <summary>
	/// Counts only popups; popupPanels and PopupManager are not checked.
	/// </summary>
	public bool hasPopup()
	{
		return !(popups.Count == 0);
	}

	/// <summary>
	/// Order matters. loginResult must be stored before the TryGetValue helpers, which read it, and
	/// myPlayer must exist before handlePushToken, so a token received earlier is sent now. Flags
	/// are only overwritten for keys that are present, so a missing key keeps whatever value the
	/// field already held, including one from an earlier login.
	/// </summary>
	public void handleLogined(LoginResult loginResult)
	{
		this.loginResult = loginResult;
		channel = this.loginResult.channel;
		
		myPlayer = new MyPlayer();
		myPlayer.HandleLoginResult(loginResult);
		
		GasEventDic.Clear();
		// Each gas item is read from its own key, GasEvent followed by the id; a missing key
		// leaves -1. The ContainsKey check only matters if GAS_ITEMS repeats an id, and then the
		// first value is kept.
		for (int i = 0; i < Constants.ItemID.GAS_ITEMS.Count; i++)
		{
			int value = -1;
			TryGetValueInt("GasEvent" + Constants.ItemID.GAS_ITEMS[i], ref value);
			if (GasEventDic.ContainsKey(Constants.ItemID.GAS_ITEMS[i]) == false)
			{
				GasEventDic.Add(Constants.ItemID.GAS_ITEMS[i], value);
			}
		}
		
		// A login result without a channel gets a default type-0 TChannel, so channel is never
		// null afterwards.
		if (channel == null)
		{
			channel = new TChannel();
			channel.type = 0;
		}
		
		if (pushToken != null)
		{
			handlePushToken(pushToken);
		}

		TryGetValueBool("EP3Stage1", ref _useNewDF2EP3Stage1Enabled);
		TryGetValueBool("DF2DieEffect", ref _useDF2DieEffect);
		TryGetValueBool("GiftCash", ref _canGiftCash);

		Packet p = new Packet();
		p.type = Packet.Type.GET_COLLECT;
		ClientManager.SendPacket(p, true);

		_currentAttendance = 0;

		TryGetValueInt("CurrentAttendance", ref _currentAttendance);
		TryGetValueInt("CurrentEvent", ref _currentEvent);

		TryGetValueInt("GasEvent", ref _gasEvent);
		TryGetValueBool("Hyper_NewMovePacketLimit", ref _newmovepacketEnabled);

        TryGetValueBool("Hyper_NewMovePacket2Limit", ref _newmovepacket2Enabled);
		TryGetValueBool("Hyper_SelfAttacked", ref _selfAttackedEnabled);

		TryGetValueBool("CoupleEnabled", ref _coupleEnabled);
		
		TryGetValueBool("LadderEnabled", ref _ladderEnabled);

		TryGetValueBool("ClanRoomEnabled", ref _clanRoomEnabled);

		TryGetValueBool("AutoMoveEnabled", ref _autoMoveEnabled);

		TryGetValueBool("PetEnabled", ref _petEnabled);
		
		TryGetValueBool("IapGiftEnabled", ref _iosGiftEnabled);
		
		TryGetValueBool("DefenseEnabled", ref _defenseEnabled);
		
		TryGetValueInt("Defense2Count", ref _defense2Count);
		
		TryGetValueBool("PlazaEnabled", ref _plazaEnabled);
		
		TryGetValueBool("ValentineEventEnabled", ref _valentineEventEnabled);
		TryGetValueInt("ValentineEventSuccessNumber", ref valentineEventSuccessNumber);
	}
	
	/// <summary>
	/// Rebuilds the map with ToMap on every call, once per key read. v is left untouched when the
	/// key is missing, which is how the field defaults survive.
	/// </summary>
	private void TryGetValueBool(string key, ref bool v)
	{
		var map = loginResult.keyValues.ToMap();
		if(map.ContainsKey(key))
			v = map[key].BoolValue();
	}
	
	/// <summary>
	/// Same lookup as TryGetValueBool, converting with IntValue.
	/// </summary>
	private void TryGetValueInt(string key, ref int v)
	{
		var map = loginResult.keyValues.ToMap();
		if(map.ContainsKey(key))
			v = map[key].IntValue();
	}
	
	/// <summary>
	/// Drops only the login data; myPlayer, room and the flags stay. handleLogined must run again
	/// before TryGetValue or IsEventJoined is used.
	/// </summary>
	public void clear()
	{
		channel = null;
		loginResult = null;
	}
	
	public void handleJoinRoom(TRoom troom)
	{
		room = new Room(troom);
	}
	
	/// <summary>
	/// Returns null when root is not set, so callers must check the result. The INPUT button type
	/// loads its own prefab and every other type shares panel_alert. The instance is added under
	/// root with NGUITools.AddChild and then initialized.
	/// </summary>
	public Panel_Alert showAlert(string message, Panel_Alert.ButtonType buttonType = Panel_Alert.ButtonType.OKAY, Panel_Alert.Callback callback = null)
	{
		if (root == null)
		{
			return null;
		}

		GameObject prefab;
		if(buttonType == Panel_Alert.ButtonType.INPUT)
			prefab = Resources.Load("Prefab/panel_alert_input", typeof(GameObject)) as GameObject;
		else
			prefab = Resources.Load("Prefab/panel_alert", typeof(GameObject)) as GameObject;

		GameObject obj = NGUITools.AddChild(root.gameObject, prefab);

		Panel_Alert alert = obj.GetComponent<Panel_Alert>();
		alert.initialize(message, buttonType, callback);	

		
		return alert;
	}

	/// <summary>
	/// name is a Resources path to the prefab. With buySkinAlert set, the Panel_BuySkin_Alert on
	/// the same object is initialized instead of the Panel_Alert, so that prefab must carry both
	/// components.
	/// </summary>
	public Panel_Alert showCustomAlert(string name, string message, Panel_Alert.Callback callback = null, 
	                                   Panel_Alert.ButtonType buttonType = Panel_Alert.ButtonType.NONE, string optionLabel0 = null, 
	                                   string optionLabel1 = null, bool buySkinAlert = false) {
		if(root == null)
		{
			return null;
		}

		GameObject prefab;
	
		prefab = Resources.Load(name, typeof(GameObject)) as GameObject;
	
		GameObject obj = NGUITools.AddChild(root.gameObject, prefab);

		Panel_Alert alert = obj.GetComponent<Panel_Alert>();
		if (buySkinAlert)
		{
			alert.GetComponent<Panel_BuySkin_Alert>().initializeInner(message, buttonType, callback, optionLabel0, optionLabel1);
		}
		else
			alert.initialize(message, buttonType, callback, optionLabel0, optionLabel1);
		
		
		return alert;
	}
	
	/// <summary>
	/// Handles the back action in priority order: PopupManager first, then the newest entry in
	/// popups, and popupPanels only when popups is empty. If the newest popup has no Panel_Alert,
	/// the method returns false without looking at popupPanels. It returns true when something
	/// handled the action.
	/// </summary>
	public bool hidePopup()
	{
		if (Singleton<PopupManager>.Get().isEmpty == false)
		{
			return Singleton<PopupManager>.Get().Close();
		}

		if(popups.Count > 0)
		{
			GameObject obj = popups[popups.Count-1];
			
			Panel_Alert p = obj.GetComponent<Panel_Alert>();
			
			if(p != null)
			{
				p.hide();
				return true;
			}
		}
		else if (popupPanels.Count > 0)
		{
			GameObject lastPanel = popupPanels[popupPanels.Count - 1];
			PopupPanel panel = lastPanel.GetComponent<PopupPanel>();
			if(panel != null)
			{
				return panel.OnBack();
			}
		}
		
		
		return false;
		
	}
	
	/// <summary>
	/// Pending emblem ids, saved to PlayerPrefs as a list joined by '/', so ids 12 and 7 are stored
	/// as "12/7".
	/// </summary>
	private Queue<int> _emblemQueue = new Queue<int>();

	public void AddEmblemQueue(int emblemId)
	{
		_emblemQueue.Enqueue(emblemId);
		SaveEmblemQueue();
	}

	/// <summary>
	/// Replaces the queue in memory with the stored list. RemoveEmptyEntries makes an empty string
	/// give an empty queue; a non-numeric entry makes int.Parse throw.
	/// </summary>
	private void LoadEmblemQueue()
	{
		_emblemQueue.Clear();
		string emblems = PlayerPrefs.GetString("EmblemNotice", string.Empty); 
		string[] spl = emblems.Split(new char[]{'/'}, StringSplitOptions.RemoveEmptyEntries);
		for(int i=0; i<spl.Length; ++i)
			_emblemQueue.Enqueue(int.Parse(spl[i]));
	}

	/// <summary>
	/// Dequeues and re-enqueues each id exactly count times, which builds the string while leaving
	/// the queue in the same order; no separator follows the last id.
	/// </summary>
	private void SaveEmblemQueue()
	{
		StringBuilder sb = new StringBuilder();

		int count = _emblemQueue.Count;
		for (int i=0; i<count; ++i)
		{
			int id = _emblemQueue.Dequeue();
			sb.Append(id);
			if (i != count - 1)
				sb.Append("/");
			_emblemQueue.Enqueue(id);
		}
		PlayerPrefs.SetString("EmblemNotice", sb.ToString());
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Shows at most one emblem per call and returns whether it did. The id is dequeued before the
	/// lookup, so an id with no ResourceEmblem leaves the queue in memory; because SaveEmblemQueue
	/// is skipped on that path, the id is still in PlayerPrefs and comes back on the next load.
	/// </summary>
	public bool ShowGetEmblemAnimation(bool loadEmblem=true)
	{
		if (loadEmblem)
			LoadEmblemQueue();

		if (root == null)
		{
			return false;
		}

		if (_emblemQueue.Count <= 0)
			return false;

		ResourceEmblem emblem = ResourceManager.get().GetEmblemByID(_emblemQueue.Dequeue());
		if (emblem == null)
			return false;

		SaveEmblemQueue();

		GameObject prefab = Resources.Load("Prefab/Panel_GetEmblemAnimation", typeof(GameObject)) as GameObject;
		
		GameObject instance = NGUITools.AddChild(root.gameObject, prefab);
		instance.SetActive(true);

		Panel_GetEmblemAnimation panel = instance.GetComponent<Panel_GetEmblemAnimation>();
		panel.emblemSprite.atlas = DataManager.get().newEmblemAtlas;
		panel.emblemName.text = emblem.name;
		panel.emblemSprite.spriteName = emblem.imageName;

		return true;
	}
	
	/// <summary>
	/// Always keeps the token, but sends it to the server only once myPlayer exists. handleLogined
	/// calls this again after login, so a token received before login still gets sent.
	/// </summary>
	public void handlePushToken(string pushToken)
	{
		this.pushToken = pushToken;
		Utility.Log("수신한 푸시토큰:"+pushToken);
		if(myPlayer != null)
		{
			Packet p = new Packet();
			p.type = Packet.Type.UPDATE_PUSH_TOKEN;
			
			UpdatePushToken upt = new UpdatePushToken();
			upt.pushToken = pushToken;
			Utility.AppendValue(p, upt);
			ClientManager.SendPacket(p, true);
		}
	}
	
	/// <summary>
	/// Needs Scene_Game.Get() to return a live scene, because it refreshes that scene and its unit
	/// layouts right away.
	/// </summary>
	public void SetBJMode(int level)
	{
		_bjModeLevel = level;
		Scene_Game.Get().refresh();
		Scene_Game.Get().UpdateUnitLayouts();
	}
	



	private ObscuredInt _videoAdvCount;
	private ObscuredLong _lastVideoWatchedTime;

	/// <summary>
	/// Refills the ad count to GameData's videoAdvMaxReward when the count is -1, the watch time is
	/// -1, or the last watch fell on an earlier local date. A watch at 23:50 followed by a check at
	/// 00:05 resets the count because the dates differ. The default stored time of 0 becomes a date
	/// in year 1, which always resets.
	/// </summary>
	public void UpdateVideoAdvCount()
	{
		bool bReset = videoAdvCount == -1;
		if(lastVideoAdvWatchedTime != -1)
		{
			DateTime datetime = new DateTime(lastVideoAdvWatchedTime);
			if(datetime.Date < DateTime.Now.Date)
				bReset = true;
		}
		else
		{
			bReset = true;
		}

		if(bReset)
			videoAdvCount = (ObscuredInt)GameData.Get().videoAdvMaxReward;
	}

	public string pushToken;

	private Panel_Alert _loadingAlert;

	/// <summary>
	/// Reuses a single alert, so a second call only changes its text. If showAlert returns null
	/// because root is not set, nothing is shown and the next call tries again.
	/// </summary>
	public void ShowLoadingAlert(string text=null)
	{
		text = text ?? LocalizerUtility.Localized("loading");
		if (_loadingAlert != null)
			_loadingAlert.messageLabel.text = text;
		else
			_loadingAlert = showAlert(text, Panel_Alert.ButtonType.NONE, null);
	}

	/// <summary>
	/// Clears the reference whether or not an alert was showing, so the next ShowLoadingAlert
	/// always builds a new one.
	/// </summary>
	public void HideLoadingAlert()
	{
		if (_loadingAlert != null)
		{
			_loadingAlert.hide();
		}

		_loadingAlert = null;
	}

	public Texture2D adExitTexture;

	//////////////////////////////////////////////////////IOS 결제 관련

	private List<string> _purchaseGifts = new List<string>();
	
	/// <summary>
	/// Entries have the form itemId@playerId and are joined by '/'; empty pieces are skipped.
	/// </summary>
	public void LoadPurchaseGiftStack()
	{
		string purchaseGifts = PlayerPrefs.GetString("PurchaseGifts", string.Empty); 
		string[] spl = purchaseGifts.Split(new char[]{'/'}, StringSplitOptions.RemoveEmptyEntries);

		_purchaseGifts.Clear();

		for(int i = 0; i<spl.Length; ++i)
		{
			_purchaseGifts.Add(spl[i]);
		}
	}
	
	/// <summary>
	/// Writes the joined list to PlayerPrefs without calling Save.
	/// </summary>
	public void SavePurchaseGiftStack()
	{
		string list = string.Empty;

		for (int i = 0; i<_purchaseGifts.Count; ++i)
		{
			list += (_purchaseGifts[i] + (i == _purchaseGifts.Count - 1 ? string.Empty : "/"));
		}
			
		PlayerPrefs.SetString("PurchaseGifts", list);
	}

	public void AddPurchaseGiftStack(string googleItemID, long targetPlayerId)
	{
		_purchaseGifts.Add(string.Format("{0}@{1}", googleItemID, targetPlayerId));
		SavePurchaseGiftStack();
	}

	public long ConsumePurchaseGiftStack(string googleItemID)
	{
		// 아이템스탁에서 GoogleItemID 를 제거하고 TargetPlayerID 는 반환합니다.
		// 예)
		// 9개_2500골드@4299450 에서 9개_2500골드 제거
		// 4299450 반환
		// 불일치시 -1 반환

		for (int i = 0; i < _purchaseGifts.Count; ++i)
		{
			// The match uses StartsWith on the whole entry, and the first entry in insertion order
			// that matches wins. long.Parse throws if the part after '@' is not numeric.
			string[] cur = _purchaseGifts[i].Split(new char[]{'@'}, StringSplitOptions.RemoveEmptyEntries);
			if (cur.Length >= 2 && _purchaseGifts[i].StartsWith(googleItemID))
			{
				_purchaseGifts.RemoveAt(i);
				SavePurchaseGiftStack();
				return long.Parse(cur[1]);
			}
		}
		return -1;
	}
	////////////////////////////////////////////////////IOS 결제관련

	public bool IsEventJoined(string eventName)
	{
		// Exact, case-sensitive comparison against each joined event name; loginResult must be
		// set.
		for (int i = 0; i < loginResult.joinedEvents.Count; i ++)
		{
			if (eventName.Equals(loginResult.joinedEvents[i]))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// True only strictly between hottimeFrom and hottimeTo, after converting both from Unix time
	/// and comparing with DateTime.Now. Any exception, including one from a null loginResult, gives
	/// false.
	/// </summary>
	public bool DuringHotTime()
	{
		try
		{
			DateTime from = Utility.FromUnixTime(loginResult.hottimeFrom);
			DateTime to = Utility.FromUnixTime(loginResult.hottimeTo);

			DateTime now = System.DateTime.Now;
			
			if(from.CompareTo(now) < 0)
				return to.CompareTo(now) > 0;
			else
				return false;
		}
		catch(Exception)
		{
			return false;
		}
	}

	/// <summary>
	/// A negative serverID marks a test server; channel must already be set by handleLogined.
	/// </summary>
	public bool IsTestServer()
	{
		return channel.serverID < 0;
	}
	/// <summary>
	/// Maps clickingKey 0, 1, 2 and 3 to left, down, right and up; -1 or any other value gives a
	/// zero vector.
	/// </summary>
	public class Controller
	{
		public int clickingKey = -1;

		public Vector2 GetDirection()
		{
			switch(clickingKey)
			{
			case 0:
				return Vector2.left;
			case 1:
				return Vector2.down;
			case 2:
				return Vector2.right;
			case 3:
				return Vector2.up;
			}
			return Vector2.zero;
		}
	}
}
