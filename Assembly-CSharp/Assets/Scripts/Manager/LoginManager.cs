/*
 * Drives the client's login handshake: it picks a server, checks capacity, maintenance and level
 * limits, opens the lobby connection, sends the login packet and handles the server's reply. When
 * the chosen server uses a login server, the login runs in two hops. The first connection goes to
 * the login server, which answers with a token and an address. The second connection goes to that
 * address and sends the token. All state lives in one shared singleton, and channel changes keep a
 * saved copy of the previous server and token in ChangeChannelManager so a failed attempt can
 * restore them.
 */
using System;
using sylefen;
using ProtoBuf;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Events;
using Global;

public class LoginManager
{
  private string _id;

  private string _email;

  private ServerManager.Server _originServer;

  /// <summary>
  /// Drives both the login packet and the reply handling, and moves from ConnectToLoginServer to
  /// ConnectToOriginalServer only in RecvLoginResult.
  /// </summary>
  private LoginManager.LoginStep _loginStep;

  /// <summary>
  /// Token from the login server. It is cleared on every new server selection, so a token from an
  /// earlier server is never sent.
  /// </summary>
  private string _loginAuthenToken;

  /// <summary>
  /// Set by CancelConnect and reset at the start of each PostCloseAndConnect, so one rejection only
  /// stops the attempt in progress.
  /// </summary>
  private bool err;

  private Panel_Alert.Callback NotSupportVersionCallBack = new Panel_Alert.Callback((Panel_Alert a, int b) => {
      Application.OpenURL(Module1.np<string>(2265121083u));
    });

  /// <summary>
  /// Only button result 1 resets asset bundle loading and reloads the scene whose name
  /// RecvLoginResult compares against on failure. Any other result does nothing.
  /// </summary>
  private Panel_Alert.Callback NotSupportPatchCallBack = new Panel_Alert.Callback((Panel_Alert alert, int result) => {
      if (result == 1)
      {
        AssetBundleManager.get().ResetLoad(true);
        SceneManager.LoadScene(Module1.np<string>(484682142u));
      }
    });

  public LoginManager()
  {
  }

  private static LoginManager _singleton = new LoginManager();

  public static LoginManager Get()
  {
    return LoginManager._singleton;
  }

  public ServerManager.Server GetOriginServer()
  {
    return this._originServer;
  }

  /// <summary>
  /// A null selection aborts with an alert and returns to the SNS login view without changing any
  /// state.
  /// </summary>
  public void CloseAndConnect(ServerManager.Server? selectedServer, bool isChangeChannel = false)
  {
    ServerManager.Server server;
    if (!selectedServer.HasValue)
    {
      Singleton<PopupManager>.Get().ShowOneBtnAlert(LocalizerUtility.Localized(Module1.no<string>(2159218556u)), null);
      Scene_Login.Get().ShowSNSLogin();
      return;
    }

    if (isChangeChannel)
    {
      // Saves the current token and server before they are overwritten, so MaintainCurrentSetting
      // can restore them if the new channel rejects the connection.
      ChangeChannelManager.Get().SaveLoginInfo(this._loginAuthenToken, this._originServer);
    }

    // Server is a value type, so later edits to _originServer's address and port change this
    // stored copy, not the caller's value.
    this._originServer = selectedServer.Value;
    this._loginAuthenToken = null;
    ChangeChannelManager.Get().ChangeChannelSetting(isChangeChannel, this._originServer.type);
    if (this._originServer.useLoginServer)
    {
      Utility.Log(Module1.ns<string>(2031646236u));
      this._loginStep = LoginManager.LoginStep.ConnectToLoginServer;
      server = ServerManager.Get().GetLoginServer();
    }
    else
    {
      Utility.Log(Module1.ns<string>(3305574173u));
      this._loginStep = LoginManager.LoginStep.NotUseLoginServer;
      server = this._originServer;
    }

    // The target is the login server on the two-hop path, or the chosen server itself otherwise.
    this.PostCloseAndConnect(server);
  }

  /// <summary>
  /// Shared by the first connect and by the second hop from RecvLoginResult. It runs the capacity,
  /// maintenance and level checks on every hop before connecting.
  /// </summary>
  private void PostCloseAndConnect(ServerManager.Server server)
  {
    this.err = false;
    // Only on the second hop is the loading alert hidden and shown again.
    if (this._loginStep == LoginManager.LoginStep.ConnectToOriginalServer)
    {
      Singleton<PopupManager>.Get().HideLoadingAlert();
      Singleton<PopupManager>.Get().ShowLoadingAlert(null);
    }

    // Fallback port, used only when server.port is zero or negative: 8233 for the login server
    // hop, 8283 for the other steps.
    int num = (this._loginStep == LoginManager.LoginStep.ConnectToLoginServer) ? 8233 : 8283;
    // With maxUserCount 1000, a count of 950 reaches the 900 threshold. The attempt is cancelled
    // while fewer than 10 failures are recorded. From 10 failures on, it is let through unless the
    // count reaches 1000.
    if (server.userCount >= server.maxUserCount - 100)
    {
      if (ChangeChannelManager.Get().LoginFailedNumber < 10 || server.userCount >= server.maxUserCount)
      {
        this.CancelConnect(LocalizerUtility.Localized(Module1.nq<string>(1267123962u)));
        ChangeChannelManager.Get().IncreaseLoginFailedNumber();
      }
    }
    else if (server.DuringInspection() && !Constants.DEVELOPMENT_MODE)
    {
      this.CancelConnect(LocalizerUtility.Localized(server.inspection));
    }
    else if (ChangeChannelManager.Get().isChangeChannel)
    {
      MyPlayer myPlayer = GameManager.Get().myPlayer;
      if (myPlayer != null)
      {
        int level = myPlayer.tplayer.@public.level;
        if (server.minLevel > 1 && level < server.minLevel)
        {
          this.CancelConnect(string.Format(LocalizerUtility.Localized(Module1.nr<string>(3014114671u)), server.minLevel));
        }
        else if (server.maxLevel > 0 && level > server.maxLevel)
        {
          this.CancelConnect(string.Format(LocalizerUtility.Localized(Module1.nr<string>(2186630858u)), server.maxLevel));
        }
      }
    }

    if (this.err)
    {
      return;
    }

    // The domain wins over the raw address whenever it is not null or empty.
    string text = Utility.IsNullOrEmpty(server.domain) ? server.address : server.domain;
    ClientManager.ConnectLobby(text, (server.port > 0) ? server.port : num);
  }

  private void CancelConnect(string text)
  {
    Singleton<PopupManager>.Get().HideLoadingAlert();
    Singleton<PopupManager>.Get().ShowOneBtnAlert(text, null);
    this.MaintainCurrentSetting();
    this.err = true;
  }

  /// <summary>
  /// On a channel change, this puts back the token and server saved by SaveLoginInfo and refreshes
  /// an open channel panel. In every case it then turns the channel-change setting off with type
  /// -1.
  /// </summary>
  private void MaintainCurrentSetting()
  {
    if (ChangeChannelManager.Get().isChangeChannel)
    {
      this._loginAuthenToken = ChangeChannelManager.Get().loginAuthenToken;
      this._originServer = ChangeChannelManager.Get().originServer;
      if (Scene_Lobby.Get() != null && Utility.IsActive(Scene_Lobby.Get().changeChannelPannel))
      {
        Scene_Lobby.Get().changeChannelPannel.RefreshServers();
      }
    }

    ChangeChannelManager.Get().ChangeChannelSetting(false, -1);
  }

  public void SendLoginGameRequest()
  {
    Debug.Log(Module1.nq<string>(4221381125u));
    LoginGame loginGame = new LoginGame();
    loginGame.playerID = GameManager.Get().myPlayer.id;
    loginGame.roomID = GameManager.Get().roomID;
    loginGame.token = GameManager.Get().gameToken;
    ClientManager.SendPacket((Packet.Type)296, loginGame);
  }

  /// <summary>
  /// The id is kept only for the failure error report. The step is sent as its enum number: 0, 1 or
  /// 2.
  /// </summary>
  public void SendLoginRequest(string id, string pwd, bool registerLadderID, bool isChangeChannel = false)
  {
    this._id = id;
    TGameOptions tGameOptions = new TGameOptions();
    tGameOptions.lang = (int)Global.GlobalManager.Get().language;
    Login login = new Login();
    login.userID = id;
    login.password = pwd;
    login.clientVersion = Utility.GetVersionInt(CurrentBundleVersion.version);
    login.deviceID = AndroidManager.GenerateDeviceUniqueIdentifier(false);
    login.registerLadderID = registerLadderID;
    login.patchVersion = GameManager.Get().patchsetVersion;
    login.options = tGameOptions;
    login.accountType = GameManager.Get().accountType;
    login.changeChannel = isChangeChannel;
    login.please = ChangeChannelManager.Get().IsEagerState();
    login.loginServerStep = (int)this._loginStep;
    if (this._loginStep == LoginManager.LoginStep.ConnectToLoginServer)
    {
      // Tells the login server which server the player actually chose.
      login.loginServerID = this._originServer.id;
    }

    // The token goes only on the second hop, and only if the login server supplied one.
    if (this._loginStep == LoginManager.LoginStep.ConnectToOriginalServer && this._loginAuthenToken != null)
    {
      login.loginAuthenToken = this._loginAuthenToken;
    }

    if (GameManager.Get().accountType == 1)
    {
      login.email = GooglePlayManager.Get().email;
      this._email = login.email;
    }

    login.clientOS = Constants.ONESTORE ? 3 : 1;
    ClientManager.SendPacket((Packet.Type)100, login);
  }

  /// <summary>
  /// Picks the follow-up by scene. In the login scene it loads channel assets. In the lobby it
  /// either reloads the lobby when assets are needed or stays and resyncs. In any other scene it
  /// logs an error and loads the lobby.
  /// </summary>
  public void HandleSucceedLogin()
  {
    if (GameManager.Get().currentScene is Scene_Login)
    {
      Scene_Login.Get().StartLoadChannelAsset();
    }
    else if (GameManager.Get().currentScene is Scene_Lobby)
    {
      if (ChangeChannelManager.Get().needAssetLoad)
      {
        AwesomeSceneManager.Get().LoadLobby(false);
      }
      else
      {
        ChangeChannelManager.Get().SetChannelMoveCoolTime();
        Scene_Lobby.Get().CheckFollowRoom();
        Scene_Lobby.Get().SendSceneChangePacket();
      }
    }
    else
    {
      Utility.LogError(Module1.ns<string>(1594778682u));
      AwesomeSceneManager.Get().LoadLobby(false);
    }
  }

  public void RecvLoginResult(LoginResult ll)
  {
    if (LMPacketResult.isSuccess(ll.status))
    {
      // First hop succeeded. It points _originServer at the address and port the login server
      // returned and reconnects. Returning here skips the resets at the end, so the channel-change
      // state and failure count carry into the second hop.
      if (this._loginStep == LoginManager.LoginStep.ConnectToLoginServer)
      {
        this._loginAuthenToken = ll.loginAuthenToken;
        _originServer.address = ll.loginIp;
        _originServer.port = ll.loginPort;
        this._loginStep = LoginManager.LoginStep.ConnectToOriginalServer;
        PostCloseAndConnect(_originServer);
        return;
      }

      // Remembers which account types have joined on this device, keyed by the provider's own id.
      if (GameManager.Get().accountType == 1)
      {
        Utility.Log(Module1.no<string>(98640466u));
        CacheAlreadyJoinMember(GooglePlayManager.Get().GetID(), 1);
      }
      else if (GameManager.Get().accountType == 2)
      {
        Utility.Log(Module1.nq<string>(2549160555u));
        CacheAlreadyJoinMember(FacebookManager.Get().GetID(), 2);
      }
      else if (GameManager.Get().accountType == 3)
      {
        Utility.Log(Module1.no<string>(4021209561u));
        CacheAlreadyJoinMember(GameCenterManager.Get().GetID(), 3);
      }

      CacheLastLoginInfo();
      GameManager.Get().inviteRoomEnabled = ll.inviteRoomOption;
      GameManager.Get().friendRequestEnabled = ll.addFriendOption;
      GameManager.Get().ChatReportCount = ll.chatReportCount;
      GameManager.Get().handleLogined(ll);
      GameManager.Get().reportChatObjects.Clear();
      ChangeChannelManager.Get().LobbySetting();
      if (Scene_Lobby.Get() != null && Utility.IsActive(Scene_Lobby.Get().changeChannelPannel))
      {
        Scene_Lobby.Get().changeChannelPannel.OnClickCancel();
      }

      if (Constants.USE_XIGNCODE)
      {
        RequestValidateApk requestValidateApk = new RequestValidateApk();
        requestValidateApk.cookie = AndroidManager.GetXigncodeCookie2(ll.xigncodeSeed);
        ClientManager.SendPacket((Packet.Type)264, requestValidateApk);
        AndroidManager.SetXigncodeUserInfo();
      }

      this.HandleSucceedLogin();
      Singleton<PopupManager>.Get().HideLoadingAlert();
    }
    else if (ll.status == -8)
    {
      Singleton<PopupManager>.Get().HideLoadingAlert();
      // In the lobby, popups are passed to ChangeChannelManager to be shown later instead of
      // opening at once. The same applies to the -338 and generic failure branches.
      if (GameManager.Get().currentScene is Scene_Lobby)
      {
        ChangeChannelManager.Get().SavePopup(ll.message, this.NotSupportVersionCallBack);
      }
      else
      {
        Singleton<PopupManager>.Get().ShowOneBtnAlert(ll.message, this.NotSupportVersionCallBack);
      }
    }
    else if (ll.status == -338)
    {
      Singleton<PopupManager>.Get().HideLoadingAlert();
      if (GameManager.Get().currentScene is Scene_Lobby)
      {
        ChangeChannelManager.Get().SavePopup(ll.message, this.NotSupportPatchCallBack);
      }
      else
      {
        Singleton<PopupManager>.Get().ShowOneBtnAlert(ll.message, this.NotSupportPatchCallBack);
      }
    }
    else
    {
      if (GameManager.Get().accountType == 1)
      {
        ExceptionHandler.Get().PostError(Module1.no<string>(1891875198u) + this._id + Module1.no<string>(742222892u) + this._email);
      }
      else if (GameManager.Get().accountType == 2)
      {
        ExceptionHandler.Get().PostError(Module1.nq<string>(3405813983u) + this._id);
      }

      Singleton<PopupManager>.Get().HideLoadingAlert();
      if (GameManager.Get().currentScene is Scene_Lobby)
      {
        ChangeChannelManager.Get().SavePopup(ll.message, null);
      }
      else
      {
        Singleton<PopupManager>.Get().ShowOneBtnAlert(ll.message, null);
      }

      // Records the failing address in ServerManager's failedServerList. For two-hop logins this
      // is the address the login server handed back.
      ServerManager.Get().failedServerList.Add(_originServer.address);
    }

    // Reached on final success and on every failure: channel-change mode ends and the failure
    // counter resets.
    ChangeChannelManager.Get().isChangeChannel = false;
    ChangeChannelManager.Get().ResetLoginFailedNumber();
    // Any failure drops the saved follow-room. It shows the SNS login view if that scene is
    // already active, or loads another scene otherwise.
    if (!LMPacketResult.isSuccess(ll.status))
    {
      GameManager.Get().savedFollowRoom = null;
      Scene scene = SceneManager.GetActiveScene();
      if (scene.name == Module1.np<string>(484682142u))
      {
        Scene_Login.Get().ShowSNSLogin();
      }
      else
      {
        SceneManager.LoadScene(Module1.nq<string>(387020862u));
      }
    }
  }

  private void CacheAlreadyJoinMember(string id, int accountType)
  {
    // Key is a fixed prefix, then the id, then the type. For example, id "abc" with type 2 ends in
    // "abc2". The value is written only the first time, since a missing key reads as -1.
    string text = Module1.ns<string>(1011212228u) + id + accountType;
    if (PlayerPrefs.GetInt(text, -1) == -1)
    {
      PlayerPrefs.SetInt(text, accountType);
      PlayerPrefs.Save();
    }
  }

  private void CacheLastLoginInfo()
  {
    // Stores the domain when present, otherwise the address, and deletes a different key in each
    // branch, so only one of the two server keys is kept from this run.
    if (!Utility.IsNullOrEmpty(_originServer.domain))
    {
      PlayerPrefs.SetString(Module1.nr<string>(3289468475u), _originServer.domain);
      PlayerPrefs.DeleteKey(Module1.nq<string>(1070572539u));
    }
    else
    {
      PlayerPrefs.SetString(Module1.nq<string>(1070572539u), _originServer.address);
      PlayerPrefs.DeleteKey(Module1.nq<string>(2396614287u));
    }

    PlayerPrefs.SetInt(Module1.np<string>(50796046u), GameManager.Get().accountType);
    PlayerPrefs.SetString(Module1.ns<string>(3304138997u), Scene_Login.Get().id);
    PlayerPrefs.Save();
  }

  /// <summary>
  /// The order matters: the numeric value is sent to the server as loginServerStep.
  /// </summary>
  private enum LoginStep
  {
    NotUseLoginServer,
    ConnectToLoginServer,
    ConnectToOriginalServer
  }
}
