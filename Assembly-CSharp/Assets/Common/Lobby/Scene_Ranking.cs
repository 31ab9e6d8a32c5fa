/*
 * Shows leaderboards in tabs by fetching each ranking as a JSON array from the ranking server and
 * binding it into a recycled scroll table. Each tab handler resets the Defense2 selector, resizes
 * the scroll panel, starts the RequestRanking coroutine and lights the matching tab sprite. Parsed
 * arrays are cached per rank index, so reopening a tab skips the download. Rows are bound lazily
 * by a delegate that picks a layout from each row's "key" field. The Defense2 tab has next and
 * previous buttons that step through modes and turn the mode index into a rank index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene_Ranking : Scene_Base
{
	/// <summary>
	/// Mode index that the Defense2 selector resets to. RefreshDefense2 also subtracts it for extra
	/// maps, so mode 5 on an extra map requests Heroes + 0 = 110.
	/// </summary>
	private const int CURRENT_DEFAULT = 5;

	private int _defense2ModeIdx;

	private int _ladderModeIdx;

	/// <summary>
	/// Keyed by rank index. Only non-empty, parsed responses are stored, and nothing expires while
	/// the scene lives.
	/// </summary>
	private Dictionary<int, SimpleJSON.JSONArray> _dataCache = new Dictionary<int, SimpleJSON.JSONArray>();

	[SerializeField]
	private GameObject _defense2ModeUI;

	[SerializeField]
	private UIWidget _dragScrollViewWidget;

	[SerializeField]
	private BoxCollider _dragScrollViewCollider;

	[SerializeField]
	private UIPanel _panel;

	[SerializeField]
	private UILabel _defense2Episode;

	[SerializeField]
	private UILabel _defense2Mode;

	[SerializeField]
	private UILabel _ladderRankType;

	[SerializeField]
	private UILayoutComponent _personalLadder;

	[SerializeField]
	private UILayoutComponent _clanLadder;
	
	[SerializeField]
	private UILayoutComponent _defense;

	[SerializeField]
	private UISprite _longLine;

	public UIDraggablePanel2 table;
	public UILabel helpLabel;
	public UISprite[] menuTabs;
	
	/// <summary>
	/// Last requested rank index. The Defense2 arrows only act while it is at least
	/// RankType.Defense2 (100).
	/// </summary>
	private int _currentType;

	public override void Awake()
	{
		// Without scene init, the scene loads "Scene_Ranking2" and returns before base setup or
		// any request.
		if(!GameManager.Get().isSceneInitLoaded)
		{
			SceneManager.LoadScene("Scene_Ranking2");
			
			return;
		}
		
		base.Awake();
		
		// The experience tab is the one opened first.
		OnGetRanking0();

		AndroidManager.ShowBannerAd(true);
		if(GameManager.Get().showSnow)
		{
			ShowSnowParticle();
		}

		Utility.SetActive(_personalLadder, GameManager.Get().LadderEnabled);
		Utility.SetActive(_clanLadder, GameManager.Get().LadderEnabled);
		Utility.SetActive(_defense, GameManager.Get().DefenseEnabled);

		// Line width grows with the visible tabs: 345 alone, plus 340 for the two ladder tabs,
		// plus 170 for defense, so 855 with both.
		int width = 345;
		if(GameManager.Get().LadderEnabled)
		{
			width += 340;
		}
		if(GameManager.Get().DefenseEnabled)
		{
			width += 170;
		}
		_longLine.width = width;
	}

	public override void OnBack()
	{
		// A true result from OnBackBase ends the back press here and the lobby is not loaded.
		if(OnBackBase())
		{
			return;
		}
		
		AwesomeSceneManager.Get().LoadLobby();
	}

	public void OnGetRanking0()
	{
		ShowDefense2RankingUI(false);
		SetPanelAndTable(false);
		StartCoroutine(RequestRanking(RankType.Exp));

		OnClickTab(0);
	}

	public void OnGetRanking1()
	{
		ShowDefense2RankingUI(false);
		SetPanelAndTable(false);
		StartCoroutine (RequestRanking (RankType.Ladder));
		
		OnClickTab(1);
	}
	
	public void OnGetRanking2()
	{
		ShowDefense2RankingUI(false);
		SetPanelAndTable(false);
		StartCoroutine(RequestRanking(RankType.ClanLadder));
		OnClickTab(2);
	}

	public void OnGetRanking3()
	{
		ShowDefense2RankingUI(false);
		SetPanelAndTable(false);
		StartCoroutine(RequestRanking(RankType.Defense));
		OnClickTab(3);
	}

	public void OnGetRanking4()
	{
		// ShowDefense2RankingUI must run first, because it resets the mode index that the label
		// and request then read.
		ShowDefense2RankingUI(true);
		SetPanelAndTable(true);
		SetDefense2Label();
		SetSelectMode(true);
		RefreshDefense2();
		
		OnClickTab(4);
	}

	private void OnClickTab(int index)
	{
		for(int i = 0; i < menuTabs.Length; ++i)
		{
			// Only the tab whose position equals index gets the "on" sprite; an out-of-range index
			// turns all tabs off.
			menuTabs[i].spriteName = (i == index)?"btn_shop_tab_on":"btn_shop_tab_off";
		}
	}

	/// <summary>
	/// Sets _currentType before its first yield. It shows a loading alert and hides it after a
	/// cache hit or a finished download. The URL is the server base, then idx, then "/" and the
	/// nation short name. A failed or empty reply leaves the table empty and is not cached, so the
	/// next visit tries again.
	/// </summary>
	public IEnumerator RequestRanking(int idx)
	{
		_currentType = idx;
		loadingAlert =
			GameManager.Get().showAlert(LocalizerUtility.Localized("common_loading"), Panel_Alert.ButtonType.NONE);
		SimpleJSON.JSONArray jsonItems = null;
		if(_dataCache.ContainsKey(idx))
		{
			jsonItems = _dataCache[idx];
			hideLoadingAlert();
		}
		else
		{
			string url = string.Format("{0}{1}/{2}", Global.Default.Global.RANKING_SERVER_URL, idx, Global.GlobalManager.Get().NationShortName());
			Utility.Log(url);
			var www = new WWW(url);
			yield return www;
			hideLoadingAlert();
			string str = System.Text.Encoding.UTF8.GetString(www.bytes);
			// "EMPTY_RESULT" is the reply text that means no rows.
			if(!Utility.IsNullOrEmpty(str) && !str.Equals("EMPTY_RESULT"))
			{
				var json = SimpleJSON.JSON.Parse(str);

				jsonItems = json.AsArray;

				_dataCache[idx] = jsonItems;
			}

			www.Dispose();
		}
		
		// The table is cleared even when no data arrived, so an old tab's rows never stay on
		// screen.
		table.RemoveAll();
		if(null != jsonItems)
		{
			long localUserId = GameManager.Get().myPlayer.id;
			long localClanId = (GameManager.Get().myPlayer.hasClan ? GameManager.Get().myPlayer.mTClan.id : -1);
			// Called for each visible item with its row index. It captures jsonItems and idx, so
			// it keeps binding from this request's data.
			table.Init(jsonItems.Count, new UIDraggablePanel2.ChangeIndexDelegate((item, index) =>
			{
				var info = jsonItems[index].AsObject;
				GameObject t = item.Target;
				RankingCell rankingCell = t.GetComponent<RankingCell>();
				string sceneName = info["key"];
				UILabel rank = rankingCell.rank;
				UILabel name = rankingCell.name;
				UILabel score = rankingCell.score;
				UISprite medal = rankingCell.medal;
				UISprite medalBG = rankingCell.medalBG;
				bool isFindMe = false;
				bool isFindMyClan = false;
				
				// The layout follows the row's own "key", not idx. In this branch only idx 0, 4
				// and 8 set the score text.
				if(0 == sceneName.CompareTo("Scene_Ranking0"))
				{
					rank.text = string.Format(LocalizerUtility.Localized("common_exp_ranking"), info["userrank"].AsInt);
					name.text = string.Empty + string.Format("LV.{0} {1}", info["level"].AsInt, (string)info["nickname"]);
					if(idx == 0)
					{
						score.text = string.Format("EXP {0}", string.Empty + (string)info["exp"]);
					}
					else if(idx == 4 || idx == 8)
					{
						score.text = string.Format("{0} {1}", string.Empty + (string)info["score"], Utility.GetNewEmblemName(info["playtooncardkind"].AsInt));
					}
					
					Utility.SetActiveNGUI(medalBG, false);
					medal.atlas = DataManager.get().medalAtlas;
					// Clamps the medal to sprites "1" to "100", so 0 shows "1" and 250 shows
					// "100".
					medal.spriteName = Mathf.Min(100, Mathf.Max(1, info["playtoonrank"].AsInt)).ToString();
					medal.MakePixelPerfect();
					medal.width = 18;
					medal.height = 18;
					medal.transform.localScale = Vector3.one * 2.0f;
					medal.color = Color.white;

					if(info["userid"].AsInt == localUserId)
					{
						isFindMe = true;
					}
				}
				else if(0 == sceneName.CompareTo("Scene_Ranking3"))
				{
					rank.text = string.Format(LocalizerUtility.Localized("common_defense_ranking"), info["rank"].AsInt);
					name.text = string.Empty + (string)info["username"];
					score.text = string.Format("{0} ({1})", info["score"].AsInt, Utility.beautyTime2(info["clear_time"].AsFloat));
					
					medal.atlas = DataManager.get().medalAtlas;
					medal.spriteName = "common_sp_medal_rank_off";
					medal.MakePixelPerfect();
					medal.width = 18;
					medal.height = 18;
					medal.transform.localScale = Vector3.one * 2.0f;
					medal.color = Color.white;
					
					Utility.SetActiveNGUI(medalBG, false);
				}
				else if(0 == sceneName.CompareTo("Scene_Ranking1"))
				{
					rank.text = string.Format(LocalizerUtility.Localized("common_ladder_ranking"), info["rank"].AsInt);
					name.text = string.Empty + (string)info["displayname"];
					score.text = string.Format("{0} / {1} {2}", info["relictoonno"].AsInt, LocalizerUtility.Localized("common_hero"), info["herotoonno"].AsInt - 1);
					
					medal.atlas = DataManager.get().medalAtlas;
					medal.spriteName = "common_sp_medal_rank_off";
					medal.MakePixelPerfect();
					medal.width = 18;
					medal.height = 18;
					medal.transform.localScale = Vector3.one * 2.0f;
					medal.color = Color.white;
					medalBG.transform.localPosition = medal.transform.localPosition;
					
					Utility.SetActiveNGUI(medalBG, false);

					// A ladder row is a team, and it is marked as the player's if any of its four
					// user ids is the local id.
					if(info["userid1"].AsInt == localUserId
						|| info["userid2"].AsInt == localUserId
						|| info["userid3"].AsInt == localUserId
						|| info["userid4"].AsInt == localUserId)
					{
						isFindMe = true;
					}
				}
				else
				{
					rank.text = string.Format(LocalizerUtility.Localized("common_ladder_ranking"), info["clanrank"].AsInt);
					name.text = string.Format("[{0}]", (string)info["clanName"]);
					score.text = string.Format("{0} {1}", string.Empty + (string)info["name"], Utility.GetNewEmblemName(info["clanEmblemID"].AsInt));
					
					medal.atlas = DataManager.get().clanMarkAtlas;
					medal.spriteName = "Ui_Home_Crest_" + (string)info["clanEmblem"];
					medal.width = 32;
					medal.height = 32;
					// Colors arrive as decimal strings. long.Parse throws if the text is not
					// numeric.
					medal.color = Utility.ColorFrom(long.Parse((string)info["color1"]));
					medal.transform.localScale = Vector3.one;

					Utility.SetActiveNGUI(medalBG, true);
					medalBG.atlas = DataManager.get().clanMarkAtlas;
					medalBG.spriteName = "Ui_Home_CrestBg_" + (string)info["clanEmblemBg"];
					medalBG.color = Utility.ColorFrom(long.Parse((string)info["color2"]));

					// localClanId is -1 for players without a clan.
					if(info["clanid"].AsInt == localClanId)
					{
						isFindMe = true;
						isFindMyClan = true;
					}
				}
				
				// The focus object and yellow text mark the local player's row. Recycled cells are
				// reset to white otherwise.
				rankingCell.focus.SetActive(isFindMe);
				name.color = isFindMe ? Color.yellow : (isFindMyClan ? Color.green : Color.white);
				rank.color = isFindMe ? Color.yellow : Color.white;
			}), false);
		}

		yield break;
	}

	/// <summary>
	/// Both mode indices are reset on every tab switch, so Defense2 reopens on mode
	/// CURRENT_DEFAULT.
	/// </summary>
	private void ShowDefense2RankingUI(bool show)
	{
		_defense2ModeUI.SetActive(show);
		_ladderModeIdx = 0;
		_defense2ModeIdx = CURRENT_DEFAULT;
	}
	
	public void OnClickNextDefense2Ranking()
	{
		if(_currentType >= RankType.Defense2)
		{
			// Wraps forward. With a count of 6, mode 5 goes to 0.
			_defense2ModeIdx = (_defense2ModeIdx + 1) % GameManager.Get().Defense2Count;
			SetDefense2Label();
			RefreshDefense2();
		}
	}

	public void OnClickPreviousDefense2Ranking()
	{
		if(_currentType >= RankType.Defense2)
		{
			// Wraps backward from 0 to the last mode.
			_defense2ModeIdx = _defense2ModeIdx == 0 ? GameManager.Get().Defense2Count - 1 : _defense2ModeIdx - 1;
			SetDefense2Label();
			RefreshDefense2();
		}
	}

	private void SetPanelAndTable(bool defense2)
	{
		// The Defense2 view is 300 tall and moved down 50 to make room for the mode selector.
		// Other tabs use 400 at the origin. The clip, widget and collider sizes are kept together.
		if(defense2)
		{
			_panel.baseClipRegion = new Vector4(0,0, 830,300);
			_panel.clipOffset = new Vector2(0.0f,0.0f);
			
			_dragScrollViewWidget.transform.localPosition = new Vector3(0, -50, 0);
			_panel.transform.localPosition = new Vector3(0, -50, 0);
			
			_dragScrollViewWidget.height = 300;
			_dragScrollViewCollider.size = new Vector3(900, 300, 1);
		}
		else
		{
			_panel.baseClipRegion = new Vector4(0,0, 830, 400);
			_panel.clipOffset = new Vector2(0.0f,0.0f);
			
			_dragScrollViewWidget.transform.localPosition = Vector3.zero;
			_panel.transform.localPosition = Vector3.zero;
			
			_dragScrollViewWidget.height = 400;
			_dragScrollViewCollider.size = new Vector3(900, 400, 1);
		}
	}
	
	private void RefreshDefense2()
	{
		int mapID = Constants.Defense2Mode.GetMapID(_defense2ModeIdx);
		// Normal maps map to Defense2 + mode, so mode 2 gives 102. Extra maps map to Heroes + mode
		// - 5, so mode 6 gives 111.
		int idx = Constants.Defense2Map.IsExtra(mapID)
						? RankType.Heroes + _defense2ModeIdx - CURRENT_DEFAULT
						: RankType.Defense2 + _defense2ModeIdx;

		StartCoroutine(RequestRanking(idx));
	}
	
	private void SetDefense2Label()
	{
		var map = ResourceManager.Get().getMapByID(Constants.Defense2Mode.GetMapID(_defense2ModeIdx));
		// The hard-or-defense choice comes from the map id of the current mode.
		var isHard = Constants.Defense2Map.IsHard(map.id) ? true : false;
		
		_defense2Episode.text = string.Format("{0}", map.GetEpisodeName());
		_defense2Mode.text = isHard
								? string.Format("Hard {0}", LocalizerUtility.Localized("common_mode_selectpanel_title"))
								: string.Format("Defense {0}", LocalizerUtility.Localized("text_view_button_level_normal"));
	}
	
	/// <summary>
	/// Shows either the episode and mode labels or the ladder rank-type label, never both.
	/// </summary>
	private void SetSelectMode(bool isDefense2 = true)
	{
		Utility.SetActive(_defense2Episode, isDefense2);
		Utility.SetActive(_defense2Mode, isDefense2);

		Utility.SetActive(_ladderRankType, !isDefense2);
		if(!isDefense2)
		{
			SetLadderRankText();
		}
	}

	private void SetLadderRankText()
	{
		// Ladder mode 0 shows the personal label, and any other value shows the clan label.
		_ladderRankType.text = LocalizerUtility.L((_ladderModeIdx == 0) ? "common_personal_ranking" : "common_clan_ranking");
	}

	/// <summary>
	/// Rank indexes are used as cache keys and as the URL segment. Exp is left at its default of 0.
	/// </summary>
	struct RankType
	{
		public static int Exp;
		public static int Ladder = 4;
		public static int ClanLadder = 5;
		public static int Defense = 6;
		public static int Defense2 = 100;
		public static int Heroes = 110;
	}
}
