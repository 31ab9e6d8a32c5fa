/*
 * Keeps the shared state for moving between channels and servers in one instance, created when the
 * type loads and returned by Get. ChangeChannelSetting starts or ends a change and decides whether
 * assets must load, and LobbySetting ends the change after refreshing the lobby. CheckFollowRoom
 * reads the saved follow room and does one of three things: connects now, loads the lobby and sets
 * hasDelayedFollowRoom, or discards the room. Popups queued by SavePopup wait under a lock until
 * ShowSavedPopup shows and clears them. A login failure counter reports the eager state once it
 * reaches 10.
 */
using System.Collections.Generic;

public class ChangeChannelManager
{
    /// <summary>
    /// Built eagerly, so Get never returns null, but the public constructor can still make other
    /// instances that do not share this state.
    /// </summary>
    private static ChangeChannelManager _singleton = new ChangeChannelManager();

    public bool isChangeChannel;
    public bool needAssetLoad;
    public bool hasDelayedFollowRoom;
    public string loginAuthenToken;
    public ServerManager.Server originServer;
    private int loginFailedNumber;

    /// <summary>
    /// Static, so every instance shares it; here it is only set to 2.5 by SetChannelMoveCoolTime
    /// and never counted down.
    /// </summary>
    public static float channelMoveCoolTime;
    private class PopupInfo
    {
        public string text;
        public Panel_Alert.Callback onClickFunc;
    }

    private List<PopupInfo> savedPopUp;
    public ChangeChannelManager()
    {
        savedPopUp = new List<PopupInfo>();
    }

    public static ChangeChannelManager Get()
    {
        return _singleton;
    }

    public int LoginFailedNumber { get { return loginFailedNumber; } }

    public void ChangeChannelSetting(bool set, int type = -1)
    {
        isChangeChannel = set;

        if (isChangeChannel)
        {
            // True only when a current channel exists and its type differs from the given type;
            // with the default -1, a current channel of any type other than -1 gives true.
            needAssetLoad = GameManager.Get().channel != null && GameManager.Get().channel.type != type;
        }
        else
        {
            needAssetLoad = false;
        }
    }

    /// <summary>
    /// 모바일 자동로그인 및 서버 체인지를 위해 인증토큰 저장
    /// </summary>
    /// <param name="loginAuthenToken">로그인 이후 받은 인증 토큰</param>
    /// <param name="originServer">로그인 서버</param>
    public void SaveLoginInfo(string loginAuthenToken, ServerManager.Server originServer)
    {
        this.loginAuthenToken = loginAuthenToken;
        this.originServer = originServer;
    }


    public void LobbySetting()
    {
        if (Scene_Lobby.Get() != null)
        {
            Scene_Lobby.Get().SetChannelLabel();
            Scene_Lobby.Get().SendGetRoomsPacket();
        }

        // Cleared even when no lobby scene exists, so the change always ends here.
        isChangeChannel = false;
    }

    public void CheckFollowRoom(bool forceMoved = false)
    {
        Dictionary<int, ServerManager.Server> temp = ServerManager.Get().ServerMap;

        FollowRoom followRoom = GameManager.Get().savedFollowRoom;

        // Reset first so that every early return leaves the flag false.
        hasDelayedFollowRoom = false;

        if (followRoom == null || temp == null)
        {
            return;
        }

        if (followRoom.followRoomType == FollowRoomType.ID)
        {
            // An unknown server ID drops the saved follow room, so later calls do not retry it.
            if (!temp.ContainsKey(followRoom.serverID))
            {
                GameManager.Get().savedFollowRoom = null;
                return;
            }

            if (forceMoved || GameManager.Get().currentScene is Scene_Lobby)
            {
                LoginManager.Get().CloseAndConnect(temp[followRoom.serverID], true);
            }
            else
            {
                // Nothing connects here; the flag only records that a follow is pending while the
                // lobby loads.
                hasDelayedFollowRoom = true;
                AwesomeSceneManager.Get().LoadLobby(false);
            }
        }
        else if (followRoom.followRoomType == FollowRoomType.TYPE)
        {
            FollowRoomByType(followRoom);
        }
    }

    private void FollowRoomByType(FollowRoom followRoom)
    {
        if (followRoom.type == 2)
        {
            // This path has no forceMoved check, so it connects at once only when the lobby scene
            // is current; a type other than 2 leaves the saved room and flag untouched.
            if (GameManager.Get().curPLAZAServer.type != 2)
            {
                GameManager.Get().savedFollowRoom = null;
            }
            else if (GameManager.Get().currentScene is Scene_Lobby)
            {
                LoginManager.Get().CloseAndConnect(GameManager.Get().curPLAZAServer, true);
            }
            else
            {
                hasDelayedFollowRoom = true;
                AwesomeSceneManager.Get().LoadLobby(false);
            }
        }
    }

    public void SavePopup(string text, Panel_Alert.Callback func = null)
    {
        // ShowSavedPopup takes the same lock, so a popup saved from another thread is either shown
        // in the current pass or kept for the next.
        lock (savedPopUp)
        {
            PopupInfo pi = new PopupInfo();
            pi.text = text;
            pi.onClickFunc = func;
            savedPopUp.Add(pi);
        }
    }

    public void ShowSavedPopup()
    {
        lock (savedPopUp)
        {
            for (int i = 0; i < savedPopUp.Count; i++)
            {
                Singleton<PopupManager>.Get().ShowOneBtnAlert(
                    savedPopUp[i].text,
                    savedPopUp[i].onClickFunc
                );
            }

            // Cleared after the loop so each saved popup is shown exactly once.
            savedPopUp.Clear();
        }
    }

    public void SetChannelMoveCoolTime()
    {
        channelMoveCoolTime = 2.5f;
    }

    #region LoginFaileNumber
    public void IncreaseLoginFailedNumber()
    {
        loginFailedNumber++;
    }

    public void ResetLoginFailedNumber()
    {
        loginFailedNumber = 0;
    }

    public bool IsEagerState()
    {
        // With 10 or more failures this stays true until ResetLoginFailedNumber is called.
        return loginFailedNumber >= 10;
    }
    #endregion
}
