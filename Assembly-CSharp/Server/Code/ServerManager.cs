/*
 * Keeps the list of game servers a client can join and picks one to connect to. UpdateServerList
 * starts a coroutine that downloads a JSON array and fills the server map through ParseJsonAndPut,
 * which keeps only entries for the current nation plus any with a negative id. Reading ServerMap
 * before any download has started, or while the map is empty, fills it from built-in per-nation
 * tables instead. GetServerToConnect tries, in order, the channel stored in PlayerPrefs, a novice
 * channel for new or low-level players, and then the remaining servers sorted by type and load,
 * taking the first one CanJoinServer accepts. Entries in the public failedServerList, matched
 * against a server's address or domain, exclude that server from every choice.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using SimpleJSON;
using Global;

public class ServerManager : MonoBehaviour
{
    private const string SERVER_GLOBAL_PHP = "http://www.game.example/server_global.php";
    private const string SERVER_TEST_PHP = "http://www.game.example/server_test.php";
    private const string SERVER_LOGIN_PHP = "http://www.game.example/server_login.php";
    /// <summary>
    /// Inspection text meaning the server is open; any other non-null inspection string marks it as
    /// under inspection.
    /// </summary>
    private const string NOT_INSPECTION = "null";
    /// <summary>
    /// Set in Awake; Get returns null until an instance has woken.
    /// </summary>
    private static ServerManager _singleton = null;
    public List<string> failedServerList = new List<string>();
    /// <summary>
    /// Set as soon as a download starts, not when it succeeds, so afterwards ServerMap falls back
    /// to the built-in tables only while the map is empty.
    /// </summary>
    bool _serverListInited = false;
    /// <summary>
    /// Keyed by server id; when ids repeat, the first entry added is kept and later ones are
    /// skipped.
    /// </summary>
    Dictionary<int, Server> _serverMap = new Dictionary<int, Server>();
    Dictionary<int, Server> _loginServerMap = new Dictionary<int, Server>();

	public struct Server
	{
		public int id;
		public string name;
		public string address;
		public string domain;
		public int port;
		public int userCount;
		public int maxUserCount;
		public Nations location;
		public int type;
		public string inspection;
        public bool useLoginServer;
        public int minLevel;
        public int maxLevel;

		public bool DuringInspection()
		{
			// A null field or the NOT_INSPECTION text means open; anything else counts as
			// inspection.
			return ( inspection != null && !inspection.Equals(NOT_INSPECTION));
		}
	}

    public static ServerManager Get()
    {
        return _singleton;
    }


    string ServerPHP
    {
        get
        {
            return Constants.DEVELOPMENT_MODE ? SERVER_TEST_PHP : SERVER_GLOBAL_PHP;
        }
    }
    string LoginServerPHP
    {
        get
        {
            return SERVER_LOGIN_PHP;
        }       
    }

    /// <summary>
    /// Both branches run the built-in fallback under the same effective rule: no download started
    /// yet, or an empty map. The fallback skips ids already present, so repeated reads add no
    /// duplicates.
    /// </summary>
    public Dictionary<int, Server> ServerMap
    {
        get
        {
            if (!_serverListInited)
            {
                UpdateServerListPHPNotWorking();                
            }
            else
            {
                if (_serverMap.Count == 0)
                {
                    UpdateServerListPHPNotWorking();
                }
            }

            return _serverMap;
        }
    }

    public Dictionary<int, Server> LoginServerMap
    {
        get
        {
            return _loginServerMap;
        }
    }    

    void Awake()
    {
        _singleton = this;

        // Keeps the maps and failedServerList alive across scene loads.
        DontDestroyOnLoad(gameObject);
    }

    public void UpdateServerList()
    {
        StartCoroutine(RefreshServerMap());
    }

    IEnumerator RefreshServerMap()
    {
        // Set before the yield, so a read of ServerMap during the download no longer checks this
        // flag, only the map count.
        _serverListInited = true;

        // WWW
        WWW www = new WWW(ServerPHP);
        yield return www;

        // On a network error the map keeps its previous contents, including any fallback entries.
        if (www.error == null)
        {
            try
            {
                // Parse JSON
                JSONNode root = JSON.Parse(Encoding.UTF8.GetString(www.bytes));

                // By parsing
                _serverMap.Clear();
                // The map was cleared just before, so a good response replaces fallback or older
                // entries; if parsing throws partway, the map keeps only the entries added so far.
                ParseJsonAndPut(root.AsArray, _serverMap);
            }
            catch (Exception e)
            {
                Utility.LogException(e);
            }

			// Dispose WWW resource
			www.Dispose();
        }
    }

    IEnumerator RefreshLoginServerMap()
    {               
        // WWW
        WWW www = new WWW(LoginServerPHP);
        yield return www;

        if (www.error == null)
        {
            // Unlike the main refresh, this map is not cleared first, so an id already present
            // keeps its old values.
            try
            {
                // Parse JSON
                JSONNode root = JSON.Parse(Encoding.UTF8.GetString(www.bytes));
                // By parsing
                ParseJsonAndPut(root.AsArray, _loginServerMap);
            }
            catch (Exception e)
            {
                Utility.LogException(e);
            }

			// Dispose WWW resource
			www.Dispose();
        }
    }

    void ParseJsonAndPut(JSONArray serverList, Dictionary<int, Server> serverMap)
    {

        // SimpleJSON's AsArray gives null when the root is not an array, and then nothing is
        // added.
        if (serverList == null)
            return;


        Nations currentNation = GlobalManager.Get().nation;
        // Players whose nation is USA are given KOREA's servers.
        if (currentNation == Nations.USA)
        {
            currentNation = Nations.KOREA;
        }

        for (int i = 0; i < serverList.Count; ++i)
        {
            JSONClass serverElement = (JSONClass)serverList[i];
            string shotName = (string)serverElement[Comm.NATION];
            Nations loaction = GlobalUtility.ShortNameToNation(shotName);
            int serverId = serverElement[Comm.SERVER_ID].AsInt;

            // With current nation KOREA, a TAIWAN entry with id 3 is skipped, but an entry with id
            // -1 is kept whatever its nation.
            if (loaction != currentNation && serverId >= 0)
            {
                continue;
            }

            Server server = new Server();

            server.id = serverId;
            server.name = (string)serverElement[Comm.NAME];
            server.address = (string)serverElement[Comm.ADDRESS];
            server.domain = (string)serverElement[Comm.DOMAIN];
            server.port = serverElement[Comm.PORT].AsInt;
            server.userCount = serverElement[Comm.USER_COUNT].AsInt;
			server.location = loaction;
			server.type = serverElement[Comm.TYPE].AsInt;
			server.inspection = (string)serverElement[Comm.INSPECTION];
            server.useLoginServer = serverElement[Comm.USE_LOGIN_SERVER].AsBool;
            server.maxUserCount = serverElement[Comm.MAX_USER_COUNT].AsInt;
            server.minLevel = serverElement[Comm.MIN_LEVEL].AsInt;
            server.maxLevel = serverElement[Comm.MAX_LEVEL].AsInt;
            


            // A type 2 entry is stored on GameManager before the duplicate check, so it is set
            // even when its id is skipped; the last such entry in the array wins.
            if (server.type == 2)
            {
                GameManager.Get().curPLAZAServer = server;
            }

            if (serverMap.ContainsKey(server.id))
            {
                continue;
            }

            serverMap.Add(server.id, server);
        }
    }

    void UpdateServerListPHPNotWorking()
    {
        // These three arrays are read by the same index and must stay the same length.
        string[] names = {"PLAZA CHINA", "CHANNEL3", "TEST SERVER", "CHANNEL2", "CHANNEL4", "AOONI CHINA", "CHANNEL1", "CHANNEL5", "LOGIN" };
        int[] types = { (int)TestServerType.TST_COMMON, (int)TestServerType.TST_COMMON, (int)TestServerType.TST_GM, (int)TestServerType.TST_GM, (int)TestServerType.TST_GM, (int)TestServerType.TST_GM, (int)TestServerType.TST_GM, (int)TestServerType.TST_GM, (int)TestServerType.TST_LOGIN };
        string[] domains = {"jp.game.example", "www.game.example", "test.game.example",
                         "ch2.game.example", "ch4.game.example", "cn.game.example",
                         "ch1.game.example", "ch5.game.example", "login.game.example"
                         };

        // KOREA keeps the nine defaults, TAIWAN swaps in two channels, and any other nation gets
        // none, leaving the map empty.
        Nations loaction = GlobalManager.Get().nation;

        switch(loaction)
        {
            case Nations.KOREA:
            break;

            case Nations.TAIWAN:
            {
                names = new string[]{ "TW CHANNEL1", "TW CHANNEL2" };
                types = new int[]{ (int)TestServerType.TST_GM, (int)TestServerType.TST_GM };
                domains = new string[]{ "tw-1ch.game.example", "tw-2ch.game.example" };
            }
            break;

            default:
            {
                names = new string[]{  };
                types = new int[]{  };
                domains = new string[]{  };
            }
            break;
        }

        for (int i = 0; i < names.Length; ++i)
        {
            Server server = new Server();
            // Ids are 1-based positions: for KOREA the first name gets id 1 and the ninth gets id
            // 9.
            server.id = i + 1;
            server.name = names[i];
            server.address = string.Empty;
            server.domain = domains[i];
            server.port = 0;
            // Using the index as userCount keeps every entry under the join limit of 900 and makes
            // later entries rank higher in the load sort.
            server.userCount = i;
            server.maxUserCount = 1000;
            server.type = types[i];
            server.inspection = null;

            server.maxLevel = -1;

            if (_serverMap.ContainsKey(server.id))
            {
                continue;
            }
            _serverMap.Add(server.id, server);
        }
    }

    public Server GetLoginServer ()
    {
        // Expects at least one login server; on an empty map the index throws
        // ArgumentOutOfRangeException. Which entry comes first follows the dictionary's
        // enumeration order.
        List<Server> s = new List<Server>(Get().LoginServerMap.Values);
        return s[0];

    }

    /// <summary>
    /// Builds a fixed local Server value; no list is read and no connection is made here.
    /// </summary>
    public Server ConnectFirstFreeServer()
    {
        Server server = new Server();

        server.id = 1;
        server.name = "Local";
        server.address = "";
        server.domain = "jp.game.example";
        server.userCount = 0;
        server.maxUserCount = 1000;
        server.type = 0;

        server.maxLevel = -1;

        return server;
    }

    public Nullable<Server> GetServerToConnect ( bool singUp = false)
    {
        List<Server> sortedList = new List<Server>(ServerMap.Values);

        // 일단 저장된 하고 정보를 꺼내고
        String lastChannelDomain = PlayerPrefs.GetString(Comm.LAST_CHANNEL_DOMAIN, String.Empty);
        String lastChannelAddress = PlayerPrefs.GetString(Comm.LAST_CHANNEL_ADDRESS, String.Empty);


        int playerMaxLevel = PlayerPrefs.GetInt(Comm.USER_LEVEL, 100);
        // With no stored level the default of 100 is used, so the novice test depends on
        // GameData's limit.
        bool isNonoviateTime = playerMaxLevel < GameData.Get().noviceChannelMaxLevel ? true : false;

        Nullable<Server> find = null;

        // 이전 접속 채널
        if (!Utility.IsNullOrEmpty(lastChannelDomain) || !Utility.IsNullOrEmpty(lastChannelAddress))
        {
            // Matches either the stored domain or the stored address, and is returned only if the
            // server can still be joined.
            find = this.SearchProfitServers(sortedList, (server) => {
                return (!Utility.IsNullOrEmpty(server.domain) && server.domain.Equals(lastChannelDomain))
                    || (!Utility.IsNullOrEmpty(server.address) && server.address.Equals(lastChannelAddress));
            });
            if (find != null)
            {
                return find;
            }
        }

        // 초보 유저 채널
        if (singUp || isNonoviateTime)
        {
            find = SearchProfitServers(sortedList, (server) => {
                return server.name.StartsWith(LocalizerUtility.Localized(Comm.LOCALIZE_NONOVICE_CHANNEL));
            });

            if (find != null)
            {
                return find;
            }
        }

        // Servers of type 1 and novice channels are dropped so the general pick never lands on
        // them.
        sortedList.RemoveAll((server) => {
            return server.type == 1 || server.name.StartsWith(LocalizerUtility.Localized(Comm.LOCALIZE_NONOVICE_CHANNEL));
        });

        // Type 0 sorts first; within the same group, more users sort earlier. Example: A(type 0,
        // 50 users), B(type 3, 500), C(type 0, 200) sorts to C, A, B.
        sortedList.Sort((a, b) => {
            bool aCommon = a.type == 0;
            bool bCommon = b.type == 0;
            int result = -aCommon.CompareTo(bCommon);
            if (aCommon == bCommon)
            {
                result = -a.userCount.CompareTo(b.userCount);
            }
            return result;
        });

        // Takes the first joinable server in sorted order, or null when none passes.
        return SearchProfitServers(sortedList, (server) => {
            return true;
        });
    }

    // 실패, 혼잡도등을 고려한 선택
    Nullable<Server> SearchProfitServers ( List<Server> serverList, Predicate<Server> match)
    {
        Server server;
        // Scans in list order, so earlier entries win among those that pass.
        for (int i = 0; (i < serverList.Count);)
        {
            server = serverList[i];

            if (match(server) && CanJoinServer(server))
            {
                return server;
            }
           
            ++i;
        }
        return null;
    }

    bool CanJoinServer (Server server)
    {
        // With maxUserCount 1000 a server is joinable only below 900 users, so 899 passes and 900
        // fails.
        return ( (server.userCount < (server.maxUserCount - 100)) &&
            !server.DuringInspection () && 
            !failedServerList.Contains( server.address) &&
            !failedServerList.Contains(server.domain) );
    }
}
