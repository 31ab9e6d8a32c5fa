/*
 * Runs the login scene: downloads and loads asset bundles, then picks language, terms or login
 * panels, drives sign-in through several account types, and exchanges account packets with the
 * server. The chain is StartDownload, Download_OnFinish, StartLoadNec, Load_OnFinishNec, then
 * InitLoginType or a panel; after a successful login result, StartLoadChannelAsset and
 * Load_OnFinish open the lobby. Every server action first stores a FuncType in _funcType and then
 * calls CloseAndConnect, and handleEvent reads it on SOCKET_CONNECT to choose the request to send.
 * Load failures go through OnRetry, which uses the two success flags to repeat the step that
 * failed. CheckNoUI runs every LateUpdate and falls back to the SNS login panel when nothing is
 * visible.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using sylefen;
using Global;

public class Scene_Login : Scene_Base
{
	/// <summary>
	/// Base of the exit-ad image address: prepareADExitTexture appends "_", the nation short name
	/// and ".png", and falls back to the base plus ".png" alone.
	/// </summary>
	private const string AD_EXIT_URL_PREFIX = "http://cdn.example/imgs/ad_exit";
	/// <summary>
	/// Result of the last bundle download; OnRetry restarts the download while this is false.
	/// </summary>
	private bool _downloadSuccess;
	/// <summary>
	/// Result of the last NEC asset load; OnRetry reloads NEC assets while the download succeeded
	/// but this is false.
	/// </summary>
	private bool _necLoadSuccess;
	/// <summary>
	/// Failed attempts since the last success; only Download_OnFinish and Load_OnFinishNec reset
	/// it.
	/// </summary>
	private int _retryTime;

	/// <summary>
	/// Set in Awake only after the init scene has loaded, so Get returns null until then.
	/// </summary>
	private static Scene_Login _singleton;
	
	[SerializeField]
	private Transform _backgroundCanvas;
	
	[SerializeField]
	private Panel_LanguageSelect _panelLanguageSelect;
	
	[SerializeField]
	private Panel_Terms _panelTerms;
	
	[SerializeField]
	private Panel_SNSLogin _panelSNSLogin;
	
	[SerializeField]
	private Panel_SNSSignUp _panelSNSSignup;
	
	[SerializeField]
	private Panel_ZHLogin _panelZHLogin;
	
	[SerializeField]
	private Panel_ZHSignUp _panelZHSignUp;
	
	[SerializeField]
	private Panel_Loading _panelLoading;

	/// <summary>
	/// Which request the next SOCKET_CONNECT sends; set before every CloseAndConnect call.
	/// </summary>
	private FuncType _funcType;
	private ServerManager.Server _selectedServer;
	/// <summary>
	/// Passed into the next login request, then cleared in handleEvent.
	/// </summary>
	private bool _registerLadderID;
	private string _nicknameToCheck;

	[HideInInspector]
	public bool nameChecked;

	[HideInInspector]
	public string emailToSignUp;

	[HideInInspector]
	public string nicknameToSignUp;

	/// <summary>
	/// Decided once in Awake from the saved auto-login flag.
	/// </summary>
	private bool useAutoLogin;

	/// <summary>
	/// Selects the packet handleEvent builds after the socket connects; QueryPlayer is set only by
	/// QueryIDExist.
	/// </summary>
	public enum FuncType {
		Login = 0,
		SignUp = 1,
		NameCheck = 2,
		SNS_SignUp = 3,
		QueryPlayer = 4,
		Guest_SignUp = 5
	}

	/// <summary>
	/// Entry of the loading chain; both branches end in Download_OnFinish, which moves on to the
	/// NEC asset load.
	/// </summary>
	public void StartDownload()
	{
		ShowLoading();

		if (Constants.USE_ONLY_ASSETBUNDLE) {
			_panelLoading.DoAutoFade();
			_panelLoading.SetPercent(0f);
			_panelLoading.SetStatusText(LocalizerUtility.L("Check_AssetBundle_Download"), true);
			AssetBundleManager.Get().StartDownload(this, Download_OnProgress, Download_OnFinish, Global.GlobalManager.Get().loadGlobalAssetOnly);
		} else {
			// Without asset bundles there is nothing to download, so the step is reported as
			// successful at once.
			Download_OnFinish(true);
		}
	}

	private void Download_OnProgress(float v)
	{
		_panelLoading.SetPercent(v);
	}

	/// <summary>
	/// On failure, OnRetry runs first and the status text is written after it, so the retry message
	/// replaces the text StartDownload just set.
	/// </summary>
	private void Download_OnFinish(bool success)
	{
		_panelLoading.SetAutoTextDot(false);

		_downloadSuccess = success;

		if (success) {
			_retryTime = 0;
			_panelLoading.SetPercent(1f);
			StartLoadNec();
		} else {
			OnRetry();
			_panelLoading.SetStatusText(LocalizerUtility.L("Retry_Download"), false);
		}
	}

	/// <summary>
	/// Loads the assets named by GetNecAssetNames; Load_OnFinishNec receives the result.
	/// </summary>
	private void StartLoadNec()
	{
		ShowLoading();
		_panelLoading.SetStatusText(LocalizerUtility.L("Check_NEC_Asset"), true);
		List<string> necAssetNames = AssetBundleManager.Get().GetNecAssetNames();
		AssetBundleManager.Get().LoadAssets(this, Load_OnProgress, Load_OnFinishNec, necAssetNames);
	}

	/// <summary>
	/// Loads the lobby assets for the current channel type; called after a successful login result
	/// and on later retries, and Load_OnFinish opens the lobby.
	/// </summary>
	public void StartLoadChannelAsset()
	{
		ShowLoading();
		_panelLoading.SetStatusText(LocalizerUtility.L("Check_Channel_Asset"), true);
		AssetBundleManager.Get().LoadAssets(this, Load_OnProgress, Load_OnFinish, AwesomeSceneManager.Get().GetLobbyAssets(GameManager.Get().channel.type));
	}

	private void Load_OnProgress(float v)
	{
		_panelLoading.SetPercent(v);
	}

	/// <summary>
	/// Finishes NEC loading and picks the first visible screen. Localizer and resources are
	/// initialized even when loading failed, and errors are only logged. A version mismatch stops
	/// here with a popup.
	/// </summary>
	private void Load_OnFinishNec(bool success)
	{
		Utility.SetActive(_panelLoading, false);
		_necLoadSuccess = success;

		try {
			Localizer.Get().Initialize();

			ResourceManager.Get().InitAll();
		} catch (Exception ex) {
			Utility.LogException(ex);
		}

		AndroidManager.ShowBannerAd(false);

		// Any difference between the localized VERSION and TARGET_VERSION ends the method early,
		// so terms, login and ExceptionHandler.Init are skipped.
		if (LocalizerUtility.Localized(Constants.VERSION).CompareTo(Constants.TARGET_VERSION) != 0) {
			try {
				Popup_OneBtn.Show(LocalizerUtility.Localized("Error_VersionMismatch"), null, null, null);
			} catch (Exception ex) {
				Utility.LogException(ex);
				// Quits only when the mismatch popup itself cannot be shown.
				Application.Quit();
			}
			return;
		}

		if (success) {
			// confirm AssetBundles are loaded
			AssetBundleManager.Get().loadedAll = true;

			_retryTime = 0;

			Utility.SetActive(_panelLoading, true);
			_panelLoading.SetPercent(1f);
			_panelLoading.SetStatusText(LocalizerUtility.Localized("Complete_Download"), false);

			BadWordFilter.init();
			AssetBundleManager.Get().necAssetLoaded = true;
		} else {
			try {
				OnRetry();
			} catch (Exception ex) {
				Utility.LogException(ex);
				Application.Quit();
			}
		}

		// Puts the saved ID and password into the ZH panel; a ZH auto-login in InitLoginType reads
		// them from there.
		_panelZHLogin.SetSavedAccount(PlayerPrefs.GetString(Constants.KEY_ID, string.Empty), PlayerPrefs.GetString(Constants.KEY_PASSWORD, string.Empty));

		PlayBGM(GameData.Get().themeBGM);

		// A first-play key that has been written leads to the terms check. Otherwise the language
		// list for the nation decides: exactly one language is applied and login starts without
		// the terms check, zero languages leads to the terms check, and two or more show the
		// language picker.
		bool checkTerms = false;
		if (PlayerPrefs.GetInt(Constants.KEY_FIRST_PLAY, -1) != -1)
		{
			checkTerms = true;
		}
		else
		{
			var list = GlobalManager.Get().GetUsableLanguage(GlobalManager.Get().nation);
			if (list.Count == 1)
			{
				GlobalManager.Get().language = list[0];
				InitLoginType();
			}
			else if (list.Count < 2)
			{
				checkTerms = true;
			}
			else
			{
				Utility.SetActive(_panelLoading, false);
				_panelLanguageSelect.Show();
			}
		}

		if (checkTerms)
		{
			// The agreed flag defaults to 0, so a player who never agreed sees the terms panel.
			if (PlayerPrefs.GetInt(Constants.KEY_AGREE_TERMS, 0) == 0)
			{
				Utility.SetActive(_panelLoading, false);
				_panelTerms.Show();
			}
			else
			{
				InitLoginType();
			}
		}
		ExceptionHandler.Get().Init();
	}

	/// <summary>
	/// Final loading step; success clears loadGlobalAssetOnly and loads the lobby.
	/// </summary>
	private void Load_OnFinish(bool success)
	{
		_panelLoading.SetAutoTextDot(false);

		if (success) {
			_panelLoading.SetPercent(1f);
			Global.GlobalManager.Get().loadGlobalAssetOnly = false;
			AwesomeSceneManager.Get().LoadLobby(true);
		} else {
			OnRetry();
		}
	}

	/// <summary>
	/// The increment comes before the test, so the first three failures retry and the fourth shows
	/// the quit popup. The step to repeat is the earliest that failed: download, then NEC assets,
	/// then channel assets.
	/// </summary>
	public void OnRetry()
	{
		if (++_retryTime > 3) {
			Popup_OneBtn.Show(LocalizerUtility.Localized("Verify_Corrupt_File"), () => {
				Application.Quit();
			}, null, null);
		} else if (!_downloadSuccess) {
			StartDownload();
		} else if (!_necLoadSuccess) {
			StartLoadNec();
		} else {
			StartLoadChannelAsset();
		}
	}

	public static Scene_Login Get()
	{
		return _singleton;
	}

	/// <summary>
	/// Player ID for the current account type: ZH reads the login panel, SNS types ask their
	/// manager, and guest reads the stored KEY_ID. Any other type gives an empty string.
	/// </summary>
	public string id {
		get {
			if (GameManager.Get().accountType == Constants.ACCOUNT_TYPE_ZH) {
				return _panelZHLogin.Id;
			} else if (GameManager.Get().accountType == Constants.ACCOUNT_TYPE_GPGS) {
				return GooglePlayManager.Get().GetID();
			} else if (GameManager.Get().accountType == Constants.ACCOUNT_TYPE_GC) {
				return GameCenterManager.Get().GetID();
			} else if (GameManager.Get().accountType == Constants.ACCOUNT_TYPE_FB) {
				return FacebookManager.Get().GetID();
			} else if (GameManager.Get().accountType == Constants.ACCOUNT_TYPE_GUEST) {
				return PlayerPrefs.GetString(Constants.KEY_ID, string.Empty);
			}
			return string.Empty;
		}
	}

	/// <summary>
	/// Only ZH accounts send a password; all other types send an empty string.
	/// </summary>
	public string pwd {
		get {
			if (GameManager.Get().accountType == Constants.ACCOUNT_TYPE_ZH) {
				return _panelZHLogin.Password;
			}
			return string.Empty;
		}
	}

	/// <summary>
	/// Sets up the scene; it returns early and loads Scene_Init when that scene has not run yet, so
	/// base.Awake and the singleton are skipped.
	/// </summary>
	public override void Awake()
	{
		if (!GameManager.Get().isSceneInitLoaded) {
			SceneManager.LoadScene("Scene_Init");
			return;
		}

		AndroidManager.ShowBannerAd(false);
		base.Awake();

		_singleton = this;

		var nationShortName = GlobalManager.Get().NationShortName();
		var prefab = Resources.Load<GameObject>(string.Format("Prefabs/ETC/{0}_UI_Scene_Login", nationShortName));
		if (prefab != null) {
			var transform = Instantiate(prefab).transform;
			transform.SetParent(_backgroundCanvas);

			transform.localPosition = Vector3.zero;
			transform.localScale = Vector3.one;

			transform.gameObject.SetActive(true);
		}

		// Auto-login is allowed only on the first entry to this scene after hasLogined is set, and
		// only when the saved flag is 1.
		if (GameManager.Get().hasLogined) {
			useAutoLogin = false;
		} else {
			GameManager.Get().hasLogined = true;
			useAutoLogin = PlayerPrefs.GetInt(Constants.KEY_AUTO_LOGIN, 0) == 1;
		}

		// The flag is consumed and reset to 0. In this class, only a guest account creation writes
		// it back to 1.
		PlayerPrefs.SetInt(Constants.KEY_AUTO_LOGIN, 0);
		ServerManager.Get().failedServerList.Clear();
		GameManager.Get().InitAudio();

		// Disable screen sleep
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		GameManager.Get().chatObjects.Clear();
		StartCoroutine(RefreshServerList());

		// On a return to this scene the NEC assets are already loaded, so the download is skipped
		// and the finish step runs at once.
		if (AssetBundleManager.Get().necAssetLoaded) {
			Load_OnFinishNec(true);
		} else {
			StartDownload();
		}

		GameManager.Get().skipNotice = false;
		ChangeChannelManager.Get().ShowSavedPopup();

		PrepareADExit();

		CollectDeviceID();
	}

	/// <summary>
	/// Refreshes the server list every 5 seconds for as long as the coroutine runs.
	/// </summary>
	IEnumerator RefreshServerList()
	{
		while (true) {
			ServerManager.Get().UpdateServerList();
			yield return new WaitForSeconds(5f);
		}
	}

	/// <summary>
	/// Compares the platform device ID with the one AndroidManager builds. On Android it logs only
	/// when both are UNKNOWN; elsewhere it logs whenever the two differ.
	/// </summary>
	private void CollectDeviceID()
	{
		var deviceId = SystemInfo.deviceUniqueIdentifier;

		string anId = AndroidManager.GenerateDeviceUniqueIdentifier(false);

		if (SystemInfo.operatingSystem.StartsWith(Constants.PLATFORM_ANDROID)) {
			if (deviceId.Equals(Constants.UNKNOWN) && anId.Equals(Constants.UNKNOWN)) {
				ExceptionHandler.Get().PostLog(string.Concat("[Device] OS=", deviceId, ", Nec=", anId));
			}
		} else if (!deviceId.Equals(anId)) {
			ExceptionHandler.Get().PostLog(string.Concat("[Device] Platform=", deviceId, ", Nec=", anId));
		}
	}

	/// <summary>
	/// Starts login after the language and terms checks. Without auto-login, or with an
	/// unrecognised last account type, the SNS panel is shown. SNS types log in again through
	/// AutoLoginSNSCallback, and ZH logs in directly with the account restored into its panel.
	/// </summary>
	public void InitLoginType()
	{
		GooglePlayManager.Get().Initialize();

		if (!useAutoLogin) {
			ShowSNSLogin();
			return;
		}

		int lastAccountType = GetLastAccountType();
		if (lastAccountType == Constants.ACCOUNT_TYPE_GPGS) {
			Popup_Loading.Show(null, null);
			GameManager.Get().accountType = lastAccountType;
			GooglePlayManager.Get().Login(AutoLoginSNSCallback);
		} else if (lastAccountType == Constants.ACCOUNT_TYPE_FB) {
			Popup_Loading.Show(null, null);
			GameManager.Get().accountType = lastAccountType;
			FacebookManager.Get().Login(AutoLoginSNSCallback);
		} else if (lastAccountType == Constants.ACCOUNT_TYPE_GC) {
			Popup_Loading.Show(null, null);
			GameManager.Get().accountType = lastAccountType;
			GameCenterManager.Get().Login(AutoLoginSNSCallback);
		} else if (lastAccountType == Constants.ACCOUNT_TYPE_ZH) {
			GameManager.Get().accountType = Constants.ACCOUNT_TYPE_ZH;
			Login(false);
		} else {
			ShowSNSLogin();
		}
	}

	/// <summary>
	/// Logs in or creates a guest account. A change of account type clears the stored IDs, so id
	/// becomes empty and Guest_SignUp is used. After a sign-up, the stored guestID and latest type
	/// make the next call take the Login path.
	/// </summary>
	public void GuestLogin()
	{
		if (GetLastAccountType() != GameManager.Get().accountType && !Constants.DEVELOPMENT_MODE) {
			PlayerPrefs.DeleteKey(Constants.KEY_ID);
			PlayerPrefs.DeleteKey(Constants.KEY_GUEST_ID);
			PlayerPrefs.DeleteKey(Constants.KEY_GUEST_ID_CONFIRMED);
		}

		_registerLadderID = false;
		if (id.Equals(string.Empty)) {
			_funcType = FuncType.Guest_SignUp;
			LoginManager.Get().CloseAndConnect(ServerManager.Get().GetServerToConnect(true), false);
		} else {
			_funcType = FuncType.Login;
			LoginManager.Get().CloseAndConnect(ServerManager.Get().GetServerToConnect(false), false);
		}
	}

	/// <summary>
	/// Starts a login for the current account type. The stored ID, password and GUID are cleared
	/// when the account type changed since the last login, unless in development mode.
	/// </summary>
	public void Login(bool registerLadderId)
	{
		if (GetLastAccountType() != GameManager.Get().accountType && !Constants.DEVELOPMENT_MODE) {
			PlayerPrefs.DeleteKey(Constants.KEY_PLAYER_GUID);
			PlayerPrefs.DeleteKey(Constants.KEY_ID);
			PlayerPrefs.DeleteKey(Constants.KEY_PASSWORD);
		}

		if (GameManager.Get().accountType == Constants.ACCOUNT_TYPE_ZH) {
			// An empty ZH ID or password stops the login before any connection is made.
			if (_panelZHLogin.Id.Length == 0 || _panelZHLogin.Password.Length == 0)
			{
				Popup_OneBtn.Show(LocalizerUtility.Localized("Error_NoEmailId"), null, null, null);
				return;
			}

			// A ZH ID different from the last one used drops the stored GUID and guest IDs.
			if (_panelZHLogin.Id != PlayerPrefs.GetString(Constants.KEY_ZH_ID, string.Empty) && !Constants.DEVELOPMENT_MODE)
			{
				PlayerPrefs.DeleteKey(Constants.KEY_PLAYER_GUID);
				PlayerPrefs.DeleteKey(Constants.KEY_GUEST_ID);
				PlayerPrefs.DeleteKey(Constants.KEY_GUEST_ID_CONFIRMED);
			}

			ShowSNSLogin();
		}

		_registerLadderID = registerLadderId;

		_funcType = FuncType.Login;

		LoginManager.Get().CloseAndConnect(ServerManager.Get().GetServerToConnect(false), false);
	}

	/// <summary>
	/// The server is requested with true here, as in the other sign-up, name-check and query paths;
	/// only logins request it with false.
	/// </summary>
	public void TrySignUp(bool sns)
	{
		Popup_Loading.Show(LocalizerUtility.Localized("Check_ServerState"), null);
		_funcType = sns ? FuncType.SNS_SignUp : FuncType.SignUp;

		LoginManager.Get().CloseAndConnect(ServerManager.Get().GetServerToConnect(true), false);
	}

	public void TryNameCheck(string nicknameToCheck)
	{
		_nicknameToCheck = nicknameToCheck;

		Popup_Loading.Show(null, null);
		_funcType = FuncType.NameCheck;
		LoginManager.Get().CloseAndConnect(ServerManager.Get().GetServerToConnect(true), false);
	}

	/// <summary>
	/// Socket events come back here. On SOCKET_CONNECT, _funcType picks the request that is sent;
	/// later packets are matched by packet type.
	/// </summary>
	public override void handleEvent(GameEvent e)
	{
		base.handleEvent(e);

		switch (e.type) {
		case GameEventType.SOCKET_CONNECT:
			CreateAccount message;
			if (_funcType == FuncType.Login) {
				LoginManager.Get().SendLoginRequest(id, pwd, _registerLadderID, false);
				// Cleared after use, so only the login it was requested for carries the ladder
				// flag.
				_registerLadderID = false;

				if (GameManager.Get().accountType == Constants.ACCOUNT_TYPE_ZH) {
					// For ZH, the ID is stored and the password key is removed.
					PlayerPrefs.SetString(Constants.KEY_ID, _panelZHLogin.Id);
					PlayerPrefs.DeleteKey(Constants.KEY_PASSWORD);
				}
			} else if (_funcType == FuncType.SignUp) {
				message = new CreateAccount() {
					email = _panelZHSignUp.Email,
					name = _panelZHSignUp.Name,
					userID = _panelZHSignUp.Id,
					password = _panelZHSignUp.Password,
					accountType = GameManager.Get().accountType,
					deviceID = AndroidManager.GenerateDeviceUniqueIdentifier(false),
					lang = (int) GlobalManager.Get().language
				};

				ClientManager.SendPacket(Packet.Type.CREATE_ACCOUNT_REQUEST_EXT, message);
			} else if (_funcType == FuncType.SNS_SignUp) {
				message = new CreateAccount() {
					accountType = GameManager.Get().accountType,
					name = nicknameToSignUp,
					userID = id,
					password = string.Empty,
					email = emailToSignUp,
					deviceID = AndroidManager.GenerateDeviceUniqueIdentifier(false),
					lang = (int) GlobalManager.Get().language
				};

				ClientManager.SendPacket(Packet.Type.CREATE_ACCOUNT_REQUEST_EXT, message);
			} else if (_funcType == FuncType.NameCheck) {
				ClientManager.SendPacket(Packet.Type.NAME_CHECK_REQUEST, new NameCheck() {
					name = _nicknameToCheck,
					type = 0,
					lang = (int) GlobalManager.Get().nation
				});
			} else if (_funcType == FuncType.QueryPlayer) {
				// Unlike the other requests, this packet is built by hand, the query is appended
				// to it, and it is sent with true.
				Packet queryPacket = new Packet();
				queryPacket.type = Packet.Type.QUERY_PLAYER_REQUEST;

				QueryPlayer queryPlayer = new QueryPlayer() {
					type = 2,
					value = id,
					accountType = GameManager.Get().accountType,
					lang = (int) GlobalManager.Get().language
				};

				Utility.AppendValue(queryPacket, queryPlayer);
				ClientManager.SendPacket(queryPacket, true);
			} else if (_funcType == FuncType.Guest_SignUp) {
				message = new CreateAccount();
				message.accountType = GameManager.Get().accountType;
				message.name = string.Empty;
				message.userID = string.Empty;
				message.password = string.Empty;
				message.email = string.Empty;
				message.deviceID = AndroidManager.GenerateDeviceUniqueIdentifier(false);
				message.lang = (int) GlobalManager.Get().language;

				ClientManager.SendPacket(Packet.Type.CREATE_ACCOUNT_REQUEST_EXT, message);
			}
			break;
		case GameEventType.SOCKET_CONNECT_FAILED:
			Singleton<PopupManager>.Get().CloseLoading();

			Utility.Log("### SOCKET_CONNECT_FAILED");

			// After a failed connection the retry button always calls Login(false), whatever
			// request was being attempted.
			Popup_OneBtn.Show(LocalizerUtility.Localized("Check_Server_Offline"), () => {
				Login(false);
			}, null, null);
			break;
		case GameEventType.SOCKET_GOT_PACKET:
			Singleton<PopupManager>.Get().CloseLoading();

			Packet packet = e.args[0] as Packet;

			if (packet.type == Packet.Type.LOGIN_RESULT) {
				LoginResult loginResult = Utility.GetExtensible<LoginResult>(packet);
				if (LMPacketResult.isSuccess(loginResult.status)) {
					// A successful login result is kept in WAITING_PACKETS, a new list started,
					// and packet gathering turned on before the channel assets load and the lobby
					// opens.
					gatheringPackets = true;
					Scene_Base.WAITING_PACKETS.Clear();
					Scene_Base.WAITING_PACKETS.Add(packet);

					StartLoadChannelAsset();
				} else {
					LoginManager.Get().RecvLoginResult(loginResult);
				}
			} else if (packet.type == Packet.Type.CREATE_ACCOUNT_RESULT) {
				CreateAccountResult createAccountResult = Utility.GetExtensible<CreateAccountResult>(packet);
				if (LMPacketResult.isSuccess(createAccountResult.status)) {
					// A new guest ID becomes the stored ID, with auto-login on and the latest
					// login type set. GuestLogin then finds a matching type and a non-empty id, so
					// it logs in.
					if (_funcType == FuncType.Guest_SignUp) {
						PlayerPrefs.SetString(Constants.KEY_ID, createAccountResult.guestID);
						PlayerPrefs.DeleteKey(Constants.KEY_PASSWORD);
						PlayerPrefs.DeleteKey(Constants.KEY_PLAYER_GUID);
						PlayerPrefs.SetInt(Constants.KEY_AUTO_LOGIN, 1);
						PlayerPrefs.SetInt(Constants.KEY_LATEST_LOGIN_TYPE, GameManager.Get().accountType);

						GuestLogin();
					} else if (_funcType == FuncType.SNS_SignUp) {
						Login(false);
					} else {
						// After a ZH sign-up, the new credentials are copied into the login panel,
						// which Login and the login request read.
						_panelZHLogin.SetSavedAccount(_panelZHSignUp.Id, _panelZHSignUp.Password);
						Login(false);
					}
				} else {
					Popup_OneBtn.Show(createAccountResult.message, null, null, null);
				}
			} else if (packet.type == Packet.Type.NAME_CHECK_RESULT) {
				NameCheckResult nameCheckResult = Utility.GetExtensible<NameCheckResult>(packet);

				Popup_OneBtn.Show(nameCheckResult.message, null, null, null);
				nameChecked = true;
			} else if (packet.type == Packet.Type.REQUEST_VALIDATE_APK_RESULT) {
				RequestValidateApkResult requestValidateApkResult = Utility.GetExtensible<RequestValidateApkResult>(packet);

				if (LMPacketResult.isSuccess(requestValidateApkResult.status)) {
					Login(false);
				} else {
					Popup_OneBtn.Show(requestValidateApkResult.message, null, null, null);
				}
			} else if (packet.type == Packet.Type.QUERY_PLAYER_RESULT) {
				QueryPlayerResult queryPlayerResult = Utility.GetExtensible<QueryPlayerResult>(packet);
				if (LMPacketResult.isSuccess(queryPlayerResult.status)) {
					TPlayer player = queryPlayerResult.player;

					// When no player is found, the SNS sign-up panel opens, except for ZH
					// accounts, which get no new panel here.
					if (player == null) {
						if (GameManager.Get().accountType != Constants.ACCOUNT_TYPE_ZH) {
							Utility.Log("### QueryPlayer: no player, sign up");
							ShowSNSSignUp();
						}
					} else {
						Utility.Log("### QueryPlayer: player found");
						Login(false);
					}
				} else {
					// Shows a panel again if none is visible before the failure popup.
					CheckNoUI();
					Popup_OneBtn.Show(LocalizerUtility.Localized("Popup_Text_QueryPlayerFailed"), null, null, null);
				}
			}
			break;
		case GameEventType.SOCKET_DISCONNECTED:
			Singleton<PopupManager>.Get().CloseLoading();
			CheckNoUI();
			break;
		}
	}
	
	/// <summary>
	/// Each of these Show methods activates exactly one of the five login panels. The language and
	/// terms panels are left as they are.
	/// </summary>
	public void ShowLoading()
	{
		Utility.SetActive(_panelLoading, true);
		Utility.SetActive(_panelSNSLogin, false);
		Utility.SetActive(_panelSNSSignup, false);
		Utility.SetActive(_panelZHLogin, false);
		Utility.SetActive(_panelZHSignUp, false);
	}

	public void ShowSNSLogin()
	{
		Utility.SetActive(_panelLoading, false);
		Utility.SetActive(_panelSNSLogin, true);
		Utility.SetActive(_panelSNSSignup, false);
		Utility.SetActive(_panelZHLogin, false);
		Utility.SetActive(_panelZHSignUp, false);
	}

	private void ShowSNSSignUp()
	{
		Utility.SetActive(_panelLoading, false);
		Utility.SetActive(_panelSNSLogin, false);
		Utility.SetActive(_panelSNSSignup, true);
		Utility.SetActive(_panelZHLogin, false);
		Utility.SetActive(_panelZHSignUp, false);

		_panelSNSSignup.Initialize(this, GameManager.Get().accountType);
	}

	public void ShowZHLogin()
	{
		Utility.SetActive(_panelLoading, false);
		Utility.SetActive(_panelSNSLogin, false);
		Utility.SetActive(_panelSNSSignup, false);
		Utility.SetActive(_panelZHLogin, true);
		Utility.SetActive(_panelZHSignUp, false);
	}
	
	public void ShowZHSignUp()
	{
		Utility.SetActive(_panelLoading, false);
		Utility.SetActive(_panelSNSLogin, false);
		Utility.SetActive(_panelSNSSignup, false);
		Utility.SetActive(_panelZHLogin, false);
		Utility.SetActive(_panelZHSignUp, true);

		_panelZHSignUp.Init();
	}

	public void OnClickCancelSignup()
	{
		ShowSNSLogin();
	}

	/// <summary>
	/// The code treats a translation equal to its own key as a missing entry and shows a warning
	/// instead of opening a page.
	/// </summary>
	public void OnClickCafe()
	{
		if (!LocalizerUtility.Localized("Label_Button_OfficialCafe").Equals("Label_Button_OfficialCafe")) {
			Application.OpenURL(LocalizerUtility.Localized("Label_Button_OfficialCafe"));
		} else {
			Popup_OneBtn.Show(LocalizerUtility.Localized("Label_Warning_NoPartnerLanguage"), null, null, null);
		}
	}

	public void OnClickFacebook()
	{
		string str = LocalizerUtility.Localized("Label_Button_OfficialFB");
		// A null or empty localized address falls back to a fixed page.
		Application.OpenURL(Utility.IsNullOrEmpty(str) ? "https://ko-kr.facebook.com/examplegame" : str);
	}

	/// <summary>
	/// When no panel, language or terms screen, or loading popup is visible, the SNS login panel is
	/// shown. Because LateUpdate calls this every frame, the screen is never left empty.
	/// </summary>
	private void CheckNoUI()
	{
		if (!Utility.IsActive(_panelLoading) && !Utility.IsActive(_panelSNSLogin) && !Utility.IsActive(_panelSNSSignup) &&
			!Utility.IsActive(_panelZHLogin) && !Utility.IsActive(_panelZHSignUp) && !Utility.IsActive(_panelLanguageSelect) &&
			!Utility.IsActive(_panelTerms) && !Singleton<PopupManager>.Get().Contains(PopupManager.Type.Popup_Loading)) {
			ShowSNSLogin();
		}
	}

	public override void LateUpdate()
	{
		base.LateUpdate();

		CheckNoUI();
	}

	public override void OnBack()
	{
		// When the base handler consumes the back press, nothing else happens; otherwise the
		// player is asked to confirm quitting.
		if (OnBackBase()) {
			return;
		}

		Popup_TwoBtn.Show(LocalizerUtility.Localized("Popup_GameEnd"), () => {
			Application.Quit();
		}, null, null, null, null);
	}

	public void OnLoginGPGS()
	{
		Popup_Loading.Show(null, null);
		GameManager.Get().accountType = Constants.ACCOUNT_TYPE_GPGS;
		GooglePlayManager.Get().Login(LoginSNSCallback);
	}

	/// <summary>
	/// Only shows a popup; this method starts no login.
	/// </summary>
	public void OnLoginGameCenter()
	{
		Popup_OneBtn.Show(LocalizerUtility.Localized("Popup_Title_PreparingGameCenter"), null, null, null);
	}

	public void OnLoginFacebook()
	{
		Popup_Loading.Show(null, null);
		GameManager.Get().accountType = Constants.ACCOUNT_TYPE_FB;
		FacebookManager.Get().Login(LoginSNSCallback);
	}

	public void OnLoginGuest()
	{
		Singleton<PopupManager>.Get().ShowLoadingAlert(LocalizerUtility.Localized("Popup_Text_ConnectToGameServer"));
		GameManager.Get().accountType = Constants.ACCOUNT_TYPE_GUEST;
		GuestLogin();
	}
	
	/// <summary>
	/// Result of an SNS auto-login: success logs in straight away without the membership query, and
	/// failure returns to the SNS panel.
	/// </summary>
	private void AutoLoginSNSCallback(bool success)
	{
		Singleton<PopupManager>.Get().CloseLoading();

		if (success) {
			Utility.Log("Success Auto Login");
			if (useAutoLogin) {
				Utility.Log("Auto Login");
				Login(false);
			}
		} else {
			Utility.Log("Failed Auto Login");
			ShowSNSLogin();
		}
	}

	/// <summary>
	/// Result of a manual SNS sign-in: known local members log in at once, others are checked with
	/// the server through QueryIDExist. Failure shows a message for FB, GPGS or GC only.
	/// </summary>
	private void LoginSNSCallback(bool success)
	{
		if (success) {
			Utility.Log("### LoginSNSCallback " + GameManager.Get().accountType);
			Utility.Log("### LoginSNSCallback id " + id);
			if (IsAlreadyJoinMemeber(id, GameManager.Get().accountType)) {
				Utility.Log("### LoginSNSCallback registered id " + id);
				Singleton<PopupManager>.Get().CloseLoading();
				Login(false);
			} else {
				Utility.Log("### LoginSNSCallback query id " + id);
				QueryIDExist();
			}
		} else {
			Singleton<PopupManager>.Get().CloseLoading();

			if (GameManager.Get().accountType == Constants.ACCOUNT_TYPE_FB) {
				Popup_OneBtn.Show(LocalizerUtility.Localized("Popup_SNS_LoginFailed_FB"), null, null, null);
			} else if (GameManager.Get().accountType == Constants.ACCOUNT_TYPE_GPGS) {
				Popup_OneBtn.Show(LocalizerUtility.Localized("Popup_SNS_LoginFailed_GPGS"), null, null, null);
			} else if (GameManager.Get().accountType == Constants.ACCOUNT_TYPE_GC) {
				Popup_OneBtn.Show(LocalizerUtility.Localized("Popup_SNS_LoginFailed_GC"), null, null, null);
			}
		}
	}

	private void QueryIDExist()
	{
		_funcType = FuncType.QueryPlayer;
		LoginManager.Get().CloseAndConnect(ServerManager.Get().GetServerToConnect(true), false);
	}

	/// <summary>
	/// Looks for a local marker key, for example id "abc" with type 3 gives "PlayerList_abc3". A
	/// missing key reads as -1, which means not a member; this class only reads these keys.
	/// </summary>
	private bool IsAlreadyJoinMemeber(string id, int accountType)
	{
		var key = string.Concat("PlayerList_", id, accountType);
		return PlayerPrefs.GetInt(key, -1) != -1;
	}

	/// <summary>
	/// Returns -1 when no login type has been stored.
	/// </summary>
	private int GetLastAccountType()
	{
		return PlayerPrefs.GetInt(Constants.KEY_LATEST_LOGIN_TYPE, -1);
	}

	private void PrepareADExit()
	{
		StartCoroutine(prepareADExitTexture());
	}

	private IEnumerator prepareADExitTexture()
	{
		var url = string.Concat(AD_EXIT_URL_PREFIX, "_", Global.GlobalManager.Get().NationShortName(), ".png");
		var www = new WWW(url);
		yield return www;

		if (www.error == null) {
			GameManager.Get().adExitTexture = www.texture;
		}
		www.Dispose();

		if (GameManager.Get().adExitTexture == null) {
			www = new WWW(AD_EXIT_URL_PREFIX + ".png");
			yield return www;

			GameManager.Get().adExitTexture = www.texture;
			www.Dispose();
		}
	}
}
