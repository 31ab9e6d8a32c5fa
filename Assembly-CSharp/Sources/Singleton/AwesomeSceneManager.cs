/*
 * Routes scene changes through one persistent component. Load first checks the player's level
 * against a per-scene limit, then hands off to scene-specific loaders that build a list of asset
 * bundle names. LoadScene either starts an additive load of "TestingGround" and stays in the
 * loading state until OnLoadAssetsComplete is called, or, when skipping, calls
 * OnLoadAssetsComplete at once. That method rebuilds resource data, loads the stored scene name
 * and may unload the kept bundles. Skipping is decided by IsSkipLoad: HighEnd is true and
 * needToRestart is false.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using System.Linq;
using System.Collections.Generic;
using sylefen;

public class AwesomeSceneManager : MonoBehaviour
{
	private static AwesomeSceneManager _singelton;
	private bool _isLoading;
	public bool isLoading
	{
		get{return _isLoading;}
	}
	public List<string> listAssetBundles = new List<string>();

	private string _sceneToLoad;
	/// <summary>
	/// Starts at -1, so the first LoadLobby that reaches the channel check sees a change for any
	/// channel type.
	/// </summary>
	private int _lastChannelType = -1;

	public bool needToRestart;
	
	public static AwesomeSceneManager Get()
	{
		return _singelton;
	}

	/// <summary>
	/// Only the first instance is stored for Get, but every instance is still kept across scene
	/// loads.
	/// </summary>
	void Awake ()
	{
		if(_singelton == null)
		{
			_singelton = this;
		}
		DontDestroyOnLoad(this);
	}

	/// <summary>
	/// On the full path, a call made while a load is pending is ignored, and input on CommonCanvas
	/// is turned off. Only names also found in AssetBundleManager.necAssetBundleNames are kept in
	/// listAssetBundles.
	/// </summary>
	void LoadScene(string sceneName, string[] assetBundles = null, bool skipLoad = false)
	{
		if(!skipLoad)
		{
			if(isLoading)
				return;

			GameObject commonCanvas = GameObject.Find("CommonCanvas");
			if(commonCanvas != null)
			{
				UICamera camera = commonCanvas.GetComponent<UICamera>();
				if(camera != null)
				{
					camera.useMouse = false;
					camera.useTouch = false;
				}
			}

			Utility.ClearCached();
			listAssetBundles.Clear();

			if(assetBundles != null && assetBundles.Length != 0)
			{
				for (int i=0; i<assetBundles.Length; ++i)
				{
					string n = assetBundles[i];
					if(AssetBundleManager.necAssetBundleNames.Contains(n))
					{
						listAssetBundles.Add(n);
					}
				}
			}

			// This is set before the additive load, so repeated calls return early until
			// OnLoadAssetsComplete clears it.
			_isLoading = true;
			_sceneToLoad = sceneName;
			Application.LoadLevelAdditive("TestingGround");
		}
		else
		{
			// The skip path does not check isLoading and finishes at once without the intermediate
			// scene.
			Global.GlobalManager.Get().loadGlobalAssetOnly = false;
			_sceneToLoad = sceneName;
			OnLoadAssetsComplete();
		}
	}

	public void OnLoadAssetsComplete()
	{
		// Data is rebuilt before the scene switch, so the new scene starts with freshly
		// initialised resources.
		InitDataAll();

		_isLoading = false;
		SceneManager.LoadScene(_sceneToLoad);

		// Bundles are unloaded only on the full path when needAssetLoad is set, and the flag is
		// reset either way.
		if(IsSkipLoad() == false && ChangeChannelManager.Get().needAssetLoad)
		{
			AssetBundleManager.get().UnloadAll(listAssetBundles, false, false);
			listAssetBundles.Clear();
		}
		ChangeChannelManager.Get().needAssetLoad = false;

		if(GameManager.Get().HighEnd && needToRestart == false)
		{
			AssetBundleManager.get().loadedAll = true;
		}
	}

	public void InitData(bool loadGameData)
	{
		if(loadGameData)
		{
			ResourceManager.get().InitMaps();
			ResourceManager.get().InitItemTiles();
			ResourceManager.get().InitSkills();
			ResourceManager.get().InitPatterns();
            ResourceManager.get().InitLate();
		}
		else
		{
			ResourceManager.get().ClearMaps();
			ResourceManager.get().ClearItemTiles();
			ResourceManager.get().ClearSkills();
			ResourceManager.get().ClearPatterns();
		}
	}

	public void InitDataAll()
	{
		// Clearing first means the Init calls rebuild the data rather than adding to what is
		// already there.
		InitData(false);
		InitData(true);
	}

	public void LoadShop()
	{
		LoadScene("Shop", new string[]{
			LobbyManager.SHOP_PREFAB_NAME,
			"CoinShop",
			Global.GlobalUtility.GlobalAssetFullName("MailBoxManager"),
			Global.GlobalUtility.GlobalAssetFullName("UserInfoManager"),
			Global.GlobalUtility.GlobalAssetFullName("ToastMessageManager")},
			IsSkipLoad());
	}

	public void LoadClan()
	{
		LoadScene("Clan", new string[]{
			Global.GlobalUtility.GlobalAssetFullName("ClanManager"),
		},
			IsSkipLoad());
	}
	

	public void LoadLobby(bool skipLoad = false)
	{
		int chType = GameManager.Get().channel.type;
		List<string> assets = GetLobbyAssets(chType);

		if(GameData.Get().skinRefreshAtLobby && chType != 2)
		{
			ResourceManager.get().UnitClear();
		}
		
		// UnloadAll runs only when the channel type differs from the last one recorded here. The
		// type is recorded only when this block runs.
		if(GameData.Get().unloadMapsAtSceneSwtich == false && IsSkipLoad() == false)
		{
			if(_lastChannelType != chType)
			{
				AssetBundleManager.get().UnloadAll(assets, false, true);
			}
			_lastChannelType = chType;
		}

		bool skipLoading = skipLoad || IsSkipLoad();

		LoadScene("Lobby", assets.ToArray(), skipLoading);
	}

	/// <summary>
	/// Channel types other than 0, 1 and 2 get an empty list.
	/// </summary>
	public List<string> GetLobbyAssets(int channelType)
	{
		List<string> assets = new List<string>();

		if(channelType == 0)
		{
			if(Constants.DEVELOPMENT_MODE)
			{
				assets.Add("CollectionManager");
				assets.Add("ConsoleManager2");
			}

			assets.Add("CommandPad");
			assets.Add("StatusSummaryPad");
			assets.Add("StatusDescriptionPad");
			assets.Add("BottomMenu");
			assets.Add("TopMenuButton");
			assets.Add("MissionManager");
			assets.Add("CardManager");
			assets.Add("HpBarManager");
			assets.Add(Global.GlobalUtility.GlobalAssetFullName("SkillManager"));
			assets.Add(Global.GlobalUtility.GlobalAssetFullName("SetOptionUIManager"));
		}
		else if(channelType == 1)
		{
			assets.Add("CraftManager");
			assets.Add("LevelResultManager");
			assets.Add("ClassResultManager");
			assets.Add(Global.GlobalUtility.GlobalAssetFullName("LoginBonusManager"));
		}
		else if(channelType == 2)
		{
			assets.Add("TowerManager");
			assets.Add("RuneManager");
			assets.Add("CannonManager");
			assets.Add("CastleManager");
		}

		return assets;
	}

	public void LoadCollection()
	{
		if (GameManager.Get ().HighEnd) 
		{
			//don't add already loaded assets list
			AssetBundleManager.get().loadedAll = false;
		}

		// No skipLoad argument is given, so Collection always takes the full loading path.
		LoadScene("Collection", new string[]{"CollectionTowerManager"});
	}

	public void LoadGame()
	{
		// This loads the scene directly and non-additively, bypassing LoadScene and its state.
		SceneManager.LoadScene ("TestingGround");
	}
		
	public void Load(string sceneName)
	{
		// The level check runs for every name, and names with no special loader are loaded
		// directly.
		if(CheckSceneLevelLimit(sceneName) == false) return;

		if(sceneName.Equals("PlayGame"))
		{
			LoadGame();
			return;
		}
		if(sceneName.Equals("Lobby"))
		{
			LoadLobby();
			return;
		}
		if(sceneName.Equals("Collection"))
		{
			LoadCollection();
			return;
		}
		if(sceneName.Equals("Shop"))
		{
			LoadShop();
			return;
		}
		if(sceneName.Equals("Clan"))
		{
			LoadClan();
			return;
		}


		SceneManager.LoadScene (sceneName);
	}

	private bool CheckSceneLevelLimit(string sceneName)
	{
		int needLvLimit = 0;
		switch (sceneName)
		{
		case "Collection":
			needLvLimit = ResourceManager.Get ().levelLimitInfo.collectionLevelLimit;
			break;
		case "Shop":
			needLvLimit = ResourceManager.Get ().levelLimitInfo.labLevelLimit;
			break;
		case "Clan":
			needLvLimit = ResourceManager.Get ().levelLimitInfo.clanLevelLimit;
			break;
		}
		// Scenes not listed keep a limit of 0, and a null myPlayer passes. For example, a clan
		// limit of 10 and player level 7 show the alert with 10 and return false.
		if (GameManager.Get ().myPlayer != null && GameManager.Get ().myPlayer.tplayer.@public.level < needLvLimit)
		{
			Singleton<PopupManager>.Get ().ShowOneBtnAlert (string.Format (LocalizerUtility.Localized ("LOCK_CONTENT_INFO"), needLvLimit),null);
			return false;
		}
		return true;
	}

	public bool IsSkipLoad()
	{
		return GameManager.Get().HighEnd == true && needToRestart == false;
	}
}
