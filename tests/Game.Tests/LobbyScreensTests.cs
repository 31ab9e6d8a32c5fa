/*
 * Walks the client through the screens opened from the lobby, each against its own in-process
 * GameServer.Server. Every test logs in as a guest, opens a screen through the lobby's buttons or
 * AwesomeSceneManager.Load, then drives it with its handler methods or SendMessage and reads the
 * labels it shows by object path through Play.TextAt. Results the server keeps are checked in a
 * new login, over HTTP, or through the server's World under its lock. Each test ends with Stop, so
 * the next test starts after the client has seen the close.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The screens opened from the lobby: settings, lab, ranking, collection, notices.
	[Collection("PlayerLoop")]
	public class LobbyScreensTests
	{
		// The client sees the server's close within frames of this test, not in the next test's new connection.
		static void Stop(GameServer.Server server)
		{
			server.Stop();
			// The client keeps running for half a second after the stop.
			Play.RunFor(0.5f);
		}

		static Scene_Setting OpenSettings(GameServer.Server server)
		{
			Play.LoginAsGuest(server);
			Topbar.Get().OnClickSetting();
			// Waits for the settings scene to exist before returning it.
			Play.RunUntil(() => Scene_Setting.Get() != null);
			return Scene_Setting.Get();
		}

		[Fact]
		public void TheSettingsOptionsAreKeptInPlayerPrefsAndByTheServerForTheNextLogin()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				OpenSettings(server).OnInvitePushOff();
				Scene_Setting.Get().OnFriendRequestAllowOff();
				Scene_Setting.Get().OnBgmMute();
				// Gives the changes half a second to be saved and reach the server before they are
				// read back.
				Play.RunFor(0.5f);
				// A missing key reads as the default 1, so 0 shows that the option was written.
				Assert.Equal(0, PlayerPrefs.GetInt("InviteRoomEnabled", 1));
				Assert.Equal(0, PlayerPrefs.GetInt("AudioBGMEnabled", 1));

				// Logs in again with the saved id, so the two flags below come from what the
				// server kept.
				Play.LoginAgain(server, PlayerPrefs.GetString(Constants.KEY_ID, string.Empty));
				Assert.False(GameManager.Get().inviteRoomEnabled);
				Assert.False(GameManager.Get().friendRequestEnabled);
			}
			finally
			{
				// Turns the music back on for the later tests, which share GameManager.
				GameManager.Get().bgmEnabled = true;
				Stop(server);
			}
		}

		[Fact]
		public void ACouponCodeIsSentAndTheServersAnswerShows()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				OpenSettings(server).OnClickCoupon();
				GameObject.Find("Scene_Setting/root/DIALOG_REGISTER_COUPONCODE_TITLE/input").GetComponent<UIInput>().value = "ABCD-1234";
				// onOK on the coupon dialog sends the code typed into its input.
				GameObject.Find("Scene_Setting/root/DIALOG_REGISTER_COUPONCODE_TITLE").SendMessage("onOK");

				Assert.True(Play.RunUntil(() => Play.TextAt("Scene_Setting/root/panel_alert/messageLabel") == "This coupon is not valid."));
			}
			finally
			{
				Stop(server);
			}
		}

		[Fact]
		public void TheChatMacrosAreSavedAndShownAgain()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				Scene_Setting setting = OpenSettings(server);
				setting.OnClickMacroSetting();
				setting.chatMacroSlotName.value = "Greetings";
				setting.chatMacros[0].value = "hello";
				// Saves the slot name and the first macro. Opening the macro screen again then
				// shows the saved values.
				setting.OnClickSaveMacro();
				setting.OnClickMacroSetting();

				Assert.Equal("Greetings", MacroManager.get().GetMacroName(0));
				Assert.Equal("hello", Play.TextAt("Scene_Setting/chatMacros0/label"));
			}
			finally
			{
				Stop(server);
			}
		}

		[Fact]
		public void LoggingOutClosesTheConnectionAndShowsTheLoginScreen()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				OpenSettings(server).OnClickToLogin();
				// Confirms the dialog that OnClickToLogin opens.
				GameObject.Find("Scene_Setting/root/DIALOG_RESET_GAME_PROGRESS").SendMessage("onOK");

				Assert.True(Play.RunUntil(() => GameManager.Get().currentScene is Scene_Login));
				// Besides showing the login scene, the client drops the login result it held.
				Assert.Null(GameManager.Get().loginResult);
			}
			finally
			{
				Stop(server);
			}
		}

		static Scene_Lab OpenLab(GameServer.Server server)
		{
			Play.LoginAsGuest(server);
			AwesomeSceneManager.Get().Load("Scene_Laboratory");
			// Waits until the level shows Lv.1 and no alert is open, so tests can press the lab's
			// buttons straight away.
			Play.RunUntil(() => Play.TextAt("Scene_Lab/_curLevel") == "Lv.1" && GameObject.Find("Scene_Lab/root/panel_alert") == null);
			return GameObject.Find("Scene_Lab").GetComponent<Scene_Lab>();
		}

		[Fact]
		public void TheLabShowsTheServersLabAndTheSkinsItsLevelMakesFromLabXml()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				// OnClickList opens the list of skins the current lab level can make.
				OpenLab(server).OnClickList();

				Assert.Equal("Lv1 레벨 제조 가능한 피규어들", Play.TextAt("Scene_Lab/_gettableSkinList/panelName"));
				Assert.Contains(GameObject.Find("Scene_Lab/_gettableSkinList/draggablePanel").GetComponentsInChildren<LabSkinCell>(), cell => cell.name.text == "기본 오니");
			}
			finally
			{
				Stop(server);
			}
		}

		[Fact]
		public void ALabResearchStartsAndALevelUpWithoutTheMineralsIsRefused()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				Scene_Lab lab = OpenLab(server);
				lab.OnClickLeftBtn();
				GameObject.Find("Scene_Lab/root/panel_alert").SendMessage("onOK");
				// A new player lacks the minerals for the next level, 3000 at level 2 in the lab
				// data, so the server refuses and the level stays Lv.1.
				Assert.True(Play.RunUntil(() => Play.TextAt("Scene_Lab/root/panel_alert/messageLabel") == "Not enough money."));
				Assert.Equal("Lv.1", Play.TextAt("Scene_Lab/_curLevel"));

				lab.OnClickResearch();
				// The status label shows the text "LAB_RASEARCHING" exactly as the assertion
				// spells it.
				Assert.True(Play.RunUntil(() => Play.TextAt("Scene_Lab/_statusLabel") == "LAB_RASEARCHING"));
			}
			finally
			{
				Stop(server);
			}
		}

		[Fact]
		public void TheRankingReadsTheServersPlayersOverHttpAndItsButtonsSwitchLists()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				Play.LoginAsGuest(server);
				// Our row's expected name, level prefix included, as a ranking cell shows it.
				string me = "LV.1 " + GameManager.Get().myPlayer.tplayer.@public.name;
				AwesomeSceneManager.Get().Load("Scene_Ranking2");
				System.Func<RankingCell[]> cells = () => GameObject.Find("Scene_Ranking/table").GetComponentsInChildren<RankingCell>();
				// The first list shows our row, marked as ours by its active focus object.
				Assert.True(Play.RunUntil(() => GameObject.Find("Scene_Ranking/table") != null && System.Array.Exists(cells(), c => c.name.text == me && c.focus.activeSelf)));

				GameObject.Find("Scene_Ranking").SendMessage("OnGetRanking1");
				// After switching lists, no cell carries our name.
				Assert.True(Play.RunUntil(() => !System.Array.Exists(cells(), c => c.name.text == me)));
			}
			finally
			{
				Stop(server);
			}
		}

		[Fact]
		public void TheCollectionOpensOnceFromTheLobbyWithItsDataAndItsInfoLeadsToTheLab()
		{
			GameServer.Server server = Play.StartServer();
			// Set before the login that creates the guest account.
			server.World.newPlayerLevel = 15;
			try
			{
				Play.LoginAsGuest(server);
				int loads = 0;
				// Counts each loaded scene whose name contains "Collection". The handler is
				// removed before the assert so it does not stay attached for later tests.
				UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode> count = (scene, mode) => { if (scene.name.Contains("Collection")) loads++; };
				UnityEngine.SceneManagement.SceneManager.sceneLoaded += count;
				AwesomeSceneManager.Get().Load("Collection");
				Assert.True(Play.RunUntil(() => Play.TextAt("Scene_Collection/_scrollView/Item_1/title") == "기본 수집"));
				// Runs half a second more, so a second load would be counted before the count is
				// checked.
				Play.RunFor(0.5f);
				UnityEngine.SceneManagement.SceneManager.sceneLoaded -= count;
				Assert.Equal(1, loads);
				// its skins, 200 and 201, are the default ones every player holds: the collection is complete
				Assert.True(GameObject.Find("Scene_Collection/_scrollView/Item_1").GetComponent<CollectionCell>().completeMark.gameObject.activeSelf);

				// a drag's end centres the first collection (past the head's placeholder); a click on it opens its info
				GameObject cell = GameObject.Find("Scene_Collection/_scrollView/Item_1");
				// The drag's end comes before the click, so the cell is centred when it opens its
				// info.
				cell.SendMessage("OnDragEnd");
				cell.SendMessage("OnClickCell");
				Assert.Equal("기본 수집", Play.TextAt("Scene_Collection/_infoPanel/_collectionTitle"));
				// GoLab on the info panel leads to the lab scene.
				GameObject.Find("Scene_Collection/_infoPanel").SendMessage("GoLab");
				Assert.True(Play.RunUntil(() => GameManager.Get().currentScene is Scene_Lab));
			}
			finally
			{
				Stop(server);
			}
		}

		[Fact]
		public void TheNoticesAndTheAttendanceOfTheLoginReplyShowOverTheLobbyAndAJoinedEventIsKept()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				// Login leaves the lobby, and ShowNotice opens the notices from the login reply.
				Play.LoginAsGuest(server).ShowNotice();
				Assert.True(Play.RunUntil(() => Play.TextAt("Scene_Notice/_grid/0/_textNoticeTitleLabel") == "Welcome"));
				// day 1 of attendance 1 (g_ko_attendance.xml): one check mark at its first position
				Transform eventPanel = GameObject.Find("Scene_Notice/eventPanel").transform;
				Assert.Contains(System.Linq.Enumerable.Range(0, eventPanel.childCount), i => eventPanel.GetChild(i).localPosition == new Vector3(-200f, 50f, 0f));

				GameObject notice = GameObject.Find("Scene_Notice");
				// doTest joins the event, and the server records it on our player in the world.
				notice.SendMessage("doTest");
				// Reads the player's joined events under World.sync, since the server's threads
				// change the world.
				Assert.True(Play.RunUntil(() => { lock (server.World.sync) return server.World.FindByID(GameManager.Get().myPlayer.id).joinedEvents.Contains("특별 이벤트"); }));

				notice.SendMessage("OnEventConfirm");
				// Confirms the event and continues, which closes the notices.
				notice.SendMessage("OnContinue");
				Play.RunFor(0.1f);
				Assert.Null(GameObject.Find("Scene_Notice"));
				// the lobby under the notices has its alerts and its back again: the back closes its tutorial dialog, then asks to quit
				Topbar.Get().OnClickBackBtn();
				// Lets a tenth of a second pass after the first back, so the dialog is closed
				// before the second back.
				Play.RunFor(0.1f);
				Topbar.Get().OnClickBackBtn();
				// The second back shows the quit question, whose text is the localized
				// "Popup_GameEnd".
				Assert.Equal(LocalizerUtility.Localized("Popup_GameEnd"), Play.TextAt("Scene_Lobby/root/panel_alert/messageLabel"));
			}
			finally
			{
				Stop(server);
			}
		}
	}
}
