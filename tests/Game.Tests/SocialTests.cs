/*
 * Covers the friends, post box, clan, challenge, best friend and confession flows against a local
 * server. Several tests log in two guests one after the other on the same client. The first
 * guest's id is kept from PlayerPrefs, and Play.LoginAgain switches back to it. Shows, Alert and
 * Open find a visible label, the enabled alert with a given text and the loaded scene, waiting
 * frames where the answer comes later. Where no client screen sends a packet, the test sends it
 * with ClientManager.SendPacket as the logged-in player would. ClanOfTwo and Nominate build the
 * clan used by the rank and ban tests.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The friends, post box, clan and player info screens, opened from the lobby as its buttons do (AwesomeSceneManager.Load).
	[Collection("PlayerLoop")]
	public class SocialTests
	{
		static bool Shows(string text)
		{
			// True if any label shows the text while active in the hierarchy, so text left on a
			// hidden panel does not count.
			return UnityEngine.Object.FindObjectsOfType<UILabel>().Any(label => label.text == text && label.gameObject.activeInHierarchy);
		}

		// The open alert that shows the text (an alert being hidden is disabled).
		static Panel_Alert Alert(string text)
		{
			// Waits first and then searches again to return the alert. If several enabled alerts
			// show the same text, First picks one of them.
			Assert.True(Play.RunUntil(() => UnityEngine.Object.FindObjectsOfType<Panel_Alert>().Any(a => a.enabled && a.messageLabel.text == text)));
			return UnityEngine.Object.FindObjectsOfType<Panel_Alert>().First(a => a.enabled && a.messageLabel.text == text);
		}

		static T Open<T>(string sceneName) where T : Scene_Base
		{
			AwesomeSceneManager.Get().Load(sceneName);
			// The cast below is only reached after the current scene has become a T.
			Assert.True(Play.RunUntil(() => GameManager.Get().currentScene is T));
			return (T)GameManager.Get().currentScene;
		}

		[Fact]
		public void AFriendRequestByNameIsAcceptedListedAndRemoved()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				Play.LoginAsGuest(server);
				string firstName = GameManager.Get().myPlayer.tplayer.@public.name;
				string firstID = PlayerPrefs.GetString(Constants.KEY_ID, string.Empty);
				// The second login becomes the current player, while firstID still allows logging
				// back in as the first.
				Play.LoginAsGuest(server);
				string secondName = GameManager.Get().myPlayer.tplayer.@public.name;

				Scene_Friend friends = Open<Scene_Friend>("Friend");
				// A name with no player behind it gets the "no such player" answer.
				friends.PostAddFriend(1, "Nobody");
				Assert.True(Play.RunUntil(() => Shows("There is no such player.")));
				friends.PostAddFriend(1, firstName);
				Assert.True(Play.RunUntil(() => Shows("A friend request was sent to " + firstName + ".")));

				Play.LoginAgain(server, firstID);
				friends = Open<Scene_Friend>("Friend");
				// The friend lists arrive after login, so the test waits for them before opening
				// the request list.
				Assert.True(Play.RunUntil(() => GameManager.Get().myPlayer.tfriends != null));
				friends.OnFriendRequestListMenu();
				// Level 1 guests show with the "Lv.1 " prefix before their name.
				Assert.Equal("Lv.1 " + secondName, Play.TextAt("Scene_Friend/friendRequestScrollView/Item_0/nameLabel"));
				GameObject.Find("Scene_Friend/friendRequestScrollView/Item_0").SendMessage("OnAccept");
				Assert.True(Play.RunUntil(() => GameManager.Get().myPlayer.tfriends.Any(p => p.@public.name == secondName)));
				friends.OnFriendListMenu();
				Assert.Equal("Lv.1 " + secondName, Play.TextAt("Scene_Friend/friendListScrollView/Item_0/nameLabel"));

				GameObject.Find("Scene_Friend/friendListScrollView/Item_0").SendMessage("OnDelete");
				// Deleting the only friend empties the client's list.
				Assert.True(Play.RunUntil(() => GameManager.Get().myPlayer.tfriends.Count == 0));
			}
			finally
			{
				server.Stop();
			}
		}

		[Fact]
		public void TheFriendCommentIsSavedAndComesBackWithTheList()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				Play.LoginAsGuest(server);
				Scene_Friend friends = Open<Scene_Friend>("Friend");
				friends.friendOneMadiInput.value = "Hello friends";
				friends.OnClickSaveComment();
				// The expected text goes through the same localizer call the client uses, so the
				// test does not hard-code it.
				Assert.True(Play.RunUntil(() => Shows(LocalizerUtility.Localized(sylefenSerializer.Module1.no<string>(1503141428u)))));

				// The old scene is kept so that the wait can tell the reloaded Friend scene from
				// it before reading the comment sent back with the list.
				Scene_Friend old = friends;
				AwesomeSceneManager.Get().Load("Friend");
				Assert.True(Play.RunUntil(() => GameManager.Get().currentScene != old && ((Scene_Friend)GameManager.Get().currentScene).friendOneMadiInput.value == "Hello friends"));
			}
			finally
			{
				server.Stop();
			}
		}

		[Fact]
		public void APostIsListedTakenOnceIntoThePlayersMoneyAndASecondTakeIsRefused()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				Scene_Lobby lobby = Play.LoginAsGuest(server);
				string guestID = PlayerPrefs.GetString(Constants.KEY_ID, string.Empty);
				lobby.OnClickPostBox();
				// A new guest's post box holds the welcome post as Item_0.
				Assert.True(Play.RunUntil(() => Play.TextAt("Scene_Lobby/Panel_PostBox/draggablePanel/Item_0/content") == "Welcome! 1000 minerals."));

				GameObject cell = GameObject.Find("Scene_Lobby/Panel_PostBox/draggablePanel/Item_0");
				cell.SendMessage("OnGet");
				// Both OnGet calls go out before any frame runs, so the server gets two requests
				// for the same post, grants the first and refuses the second.
				cell.SendMessage("OnGet");
				Assert.True(Play.RunUntil(() => Shows("You got what the post held: Welcome! 1000 minerals.") && Shows("This post has been taken already.")));
				// The start minerals plus the post's 1000, credited only once.
				Assert.True(Play.RunUntil(() => Play.TextAt("Topbar/_mineral") == (GameServer.World.NEW_PLAYER_MINERALS + 1000).ToString()));
				Assert.Equal("0", Play.TextAt("Scene_Lobby/Panel_PostBox/postBoxBadgeLabel"));

				Play.LoginAgain(server, guestID);
				// After a fresh login the server's stored money matches, so the credit was kept on
				// the server and not only in the client.
				Assert.Equal(GameServer.World.NEW_PLAYER_MINERALS + 1000, GameManager.Get().myPlayer.tplayer.@private.gameMoney);
			}
			finally
			{
				server.Stop();
			}
		}

		[Fact]
		public void AClanIsCreatedListsItsMasterTakesACommentAndAMarkAndIsLeft()
		{
			GameServer.Server server = Play.StartServer();
			// Set before LoginAsGuest, so the guest is created at level 5.
			server.World.newPlayerLevel = 5;
			try
			{
				Play.LoginAsGuest(server);
				string name = GameManager.Get().myPlayer.tplayer.@public.name;
				Scene_Clan clan = Open<Scene_Clan>("Clan");
				clan.OnCreateClan();
				// The first confirmation names the clan "Scene_Clan" before any name is typed;
				// saying yes leads to the name input.
				Alert("다음의 이름으로 클랜을 창설하시겠습니까? Scene_Clan").onOK();
				Panel_Input_Alert input = (Panel_Input_Alert)Alert("클랜 이름 입력");
				input.text = "Knights";
				input.onOK();
				Alert("다음의 이름으로 클랜을 창설하시겠습니까? Knights").onOK();
				Assert.True(Play.RunUntil(() => Shows("The clan Knights has been created.") && Play.TextAt("Scene_Clan/clanMemberScrollView/Item_0/name") == name));
				// The creator is listed as the clan's master.
				Assert.Equal("마스터", Play.TextAt("Scene_Clan/clanMemberScrollView/Item_0/rank"));

				clan.clanCommentInput.value = "Welcome knights";
				clan.OnClickSetComment();
				Assert.True(Play.RunUntil(() => Play.TextAt("Scene_Clan/clanNotice") == "클랜 공지사항 : Welcome knights"));

				clan.OnClickSetClanMark();
				Assert.Equal("클랜 마크 번호 1", Play.TextAt("Scene_Clan/setClanMarkSlotLabels0"));
				clan.OnClickSaveClanMark();
				// The mark change is confirmed, with the cost of 0 clan minerals shown in the
				// question.
				Alert("클랜 마크를 변경하시겠습니까? 클랜 미네랄 0 차감됩니다.").onOK();
				Assert.True(Play.RunUntil(() => Shows("The clan mark has been changed.")));

				clan.OnClickDonate();
				Panel_Input_Alert deposit = (Panel_Input_Alert)Alert("Enter deposit gp to stage item shop screen clan depositories.");
				deposit.text = "300";
				deposit.onOK();
				// The donated 300 leaves the player NEW_PLAYER_MINERALS − 300 on the clan screen's
				// top bar.
				Assert.True(Play.RunUntil(() => Shows("300 minerals have been deposited.") && Play.TextAt("Scene_Clan/topBar/mineralLabel") == (GameServer.World.NEW_PLAYER_MINERALS - 300).ToString()));

				// Buying member slots shows the loading alert; the answer closes it.
				Play.RunFor(1);
				clan.OnClickIncreaseMembers();
				Alert("클랜 인원 추가(10명)를 하시겠습니까?\n추가 인원 구매에는 500 GP 가 필요하며 최대 80명 까지 구매 가능합니다.").onOK();
				Assert.True(Play.RunUntil(() => Shows("This item is not for sale.")));
				// After the refusal no enabled alert may still show the loading text.
				Assert.DoesNotContain(UnityEngine.Object.FindObjectsOfType<Panel_Alert>(), a => a.enabled && a.messageLabel.text == "로딩중 입니다.");

				clan.OnClickLeaveClan();
				Alert("클랜을 탈퇴하시겠습니까?").onOK();
				// Leaving the clan clears the client's clan.
				Assert.True(Play.RunUntil(() => Shows("You left the clan Knights.") && GameManager.Get().myPlayer.tclan == null));
			}
			finally
			{
				server.Stop();
			}
		}

		[Fact]
		public void AnEmblemChosenInTheLobbysChallengePanelIsEquippedAndIsTheCurrentOneOnTheNextLogin()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				Scene_Lobby lobby = Play.LoginAsGuest(server);
				string guestID = PlayerPrefs.GetString(Constants.KEY_ID, string.Empty);
				lobby.OnClickChallenge();
				// The third challenge cell, Item_2, carries emblem grade info 001.
				Assert.Equal("lobby.emblem_grade_info001", Play.TextAt("Scene_Lobby/challengePanel/scrollView/Item_2/challengeNumber"));
				GameObject.Find("Scene_Lobby/challengePanel/scrollView/Item_2").GetComponent<ChallengeCell>().OnClick();
				lobby.challengePanel.OnClickEquip();
				// Read straight from the server's world by the guest id and account type, to see
				// that the equip was stored.
				Assert.True(Play.RunUntil(() => server.World.FindByUserID(guestID, Constants.AccountType.GUEST).emblem.dataID == 200));

				Play.LoginAgain(server, guestID);
				Scene_Lobby.Get().OnClickChallenge();
				Assert.Equal(200, GameManager.Get().myPlayer.tplayer.@private.currentEmblem.dataID);
				// After the next login the equipped emblem's cell shows the red background sprite.
				Assert.Equal("Lobby_emblem_bar_red", GameObject.Find("Scene_Lobby/challengePanel/scrollView/Item_2").GetComponent<ChallengeCell>().background.spriteName);
			}
			finally
			{
				server.Stop();
			}
		}

		// Nothing in the client sends the request (Panel_BestFriend has no holder): the second player's client sends it as its own would.
		[Fact]
		public void ABestFriendRequestComesAsAPostWhoseYesMakesTheTwoBestFriends()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				Play.LoginAsGuest(server);
				// The first player's id is the target of the request sent by the second player.
				long firstPlayerID = GameManager.Get().myPlayer.tplayer.id;
				string firstID = PlayerPrefs.GetString(Constants.KEY_ID, string.Empty);
				Play.LoginAsGuest(server);
				string secondName = GameManager.Get().myPlayer.tplayer.@public.name;
				ClientManager.SendPacket(sylefen.Packet.Type.SendSelectBestFriend, new sylefen.SendSelectBestFriend { playerID = firstPlayerID });
				// One second for the server to turn the request into a post for the first player.
				Play.RunFor(1);

				Play.LoginAgain(server, firstID);
				Scene_Lobby.Get().OnClickPostBox();
				// The request post is Item_1, after the guest's welcome post.
				Assert.True(Play.RunUntil(() => Play.TextAt("Scene_Lobby/Panel_PostBox/draggablePanel/Item_1/content") == secondName + " asks you to be best friends."));
				GameObject.Find("Scene_Lobby/Panel_PostBox/draggablePanel/Item_1").SendMessage("OnGet");
				// The last enabled alert is the one opened by taking the post.
				Panel_Alert alert = UnityEngine.Object.FindObjectsOfType<Panel_Alert>().Last(a => a.enabled);
				Assert.Equal(StrDictionary.str(48060), alert.cancelButton.textLabel.text);
				// Saying yes makes the two best friends, and the lobby's state and the stored name
				// follow.
				alert.onOK();
				Assert.True(Play.RunUntil(() => Scene_Lobby.Get().bestFriendState == Constants.BestFriendState.Registered));
				Assert.Equal(secondName, GameManager.Get().myPlayer.tplayer.@private.bestFriendName);
			}
			finally
			{
				server.Stop();
			}
		}

		// Nothing in the client sends a confession: the second player's client sends it as its own would.
		[Fact]
		public void AConfessionComesAsAPostWhoseAcceptMakesTheTwoACouple()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				Play.LoginAsGuest(server);
				long firstPlayerID = GameManager.Get().myPlayer.tplayer.id;
				string firstID = PlayerPrefs.GetString(Constants.KEY_ID, string.Empty);
				Play.LoginAsGuest(server);
				string secondName = GameManager.Get().myPlayer.tplayer.@public.name;
				ClientManager.SendPacket(sylefen.Packet.Type.SendConfession, new sylefen.SendConfession { playerID = firstPlayerID });
				Play.RunFor(1);

				Play.LoginAgain(server, firstID);
				Scene_Lobby.Get().OnClickPostBox();
				// Confession posts show their text in coupleContent and not in content.
				Assert.True(Play.RunUntil(() => Play.TextAt("Scene_Lobby/Panel_PostBox/draggablePanel/Item_1/coupleContent") == secondName + " confesses to you."));
				GameObject.Find("Scene_Lobby/Panel_PostBox/draggablePanel/Item_1").SendMessage("OnGet");
				Panel_Confession_UI ui = UnityEngine.Object.FindObjectOfType<Panel_Confession_UI>();
				Assert.StartsWith(secondName, ui.content.text);
				// One second before accepting lets the confession panel finish opening.
				Play.RunFor(1);
				ui.acceptBtn.onClick.Invoke();
				Assert.True(Play.RunUntil(() => GameManager.Get().myPlayer.tplayer.@public.coupleName == secondName));
			}
			finally
			{
				server.Stop();
			}
		}

		// A master's clan Knights with a second member; nothing in the client sends AcceptClanInvite: the member's client sends it as its own would.
		// The master is logged in again, on the clan screen; returns the member's name.
		static string ClanOfTwo(GameServer.Server server)
		{
			// Set before LoginAsGuest, so the master is created at level 5.
			server.World.newPlayerLevel = 5;
			Play.LoginAsGuest(server);
			string masterID = PlayerPrefs.GetString(Constants.KEY_ID, string.Empty);
			Scene_Clan clan = Open<Scene_Clan>("Clan");
			clan.OnCreateClan();
			Alert("다음의 이름으로 클랜을 창설하시겠습니까? Scene_Clan").onOK();
			Panel_Input_Alert input = (Panel_Input_Alert)Alert("클랜 이름 입력");
			input.text = "Knights";
			input.onOK();
			Alert("다음의 이름으로 클랜을 창설하시겠습니까? Knights").onOK();
			Assert.True(Play.RunUntil(() => GameManager.Get().myPlayer.tclan != null));
			// The clan id is what the second guest's AcceptClanInvite names.
			long clanID = GameManager.Get().myPlayer.tclan.id;

			Play.LoginAsGuest(server);
			string member = GameManager.Get().myPlayer.tplayer.@public.name;
			ClientManager.SendPacket(sylefen.Packet.Type.AcceptClanInvite, new sylefen.AcceptClanInvite { clanID = clanID });
			Play.RunFor(1);
			// Logging the master in again leaves the member's session, and the clan screen then
			// reloads the clan with both players.
			Play.LoginAgain(server, masterID);
			Open<Scene_Clan>("Clan");
			Assert.True(Play.RunUntil(() => GameManager.Get().myPlayer.tclan != null && GameManager.Get().myPlayer.tclan.players.Count == 2));
			return member;
		}

		// The master names the member in Panel_FriendsClans (the sub-master's or the master's) and says yes.
		static void Nominate(Scene_Clan clan, bool master, string member, string question)
		{
			// The master flag picks the master handover path; otherwise the sub-master path is
			// used.
			if (master)
				clan.OnClickSetMemberAsAdmin();
			else
				clan.OnClickSetMemberAsSemiAdmin();
			Panel_FriendsClans panel = clan.GetComponentInChildren<Panel_FriendsClans>();
			Assert.True(Play.RunUntil(() => GameManager.Get().myPlayer.tclan.players.Count == 1));
			// Typing the name, submitting it and pressing OK opens the confirmation with the given
			// question.
			panel.transform.Find("_inputUserNickname").GetComponent<UIInput>().value = member;
			panel.OnSubmitNicknameOnKeyboard();
			panel.OnClickOK();
			Alert(question).onOK();
		}

		[Fact]
		public void TheMasterMakesAMemberSubMasterThenMaster()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				string member = ClanOfTwo(server);
				Scene_Clan clan = (Scene_Clan)GameManager.Get().currentScene;
				// The confirmation question shows the key WANT_TO_BE_CLAN_SUBMASTER as it stands.
				Nominate(clan, false, member, "WANT_TO_BE_CLAN_SUBMASTER");
				Assert.True(Play.RunUntil(() => Shows(member + "'s rank has been changed.") && GameManager.Get().myPlayer.tclan.subOwnerIDs.Count == 1));
				// Closes the panel left open by the first nomination before the second one opens
				// it again.
				clan.GetComponentInChildren<Panel_FriendsClans>().OnClickCancel();

				Nominate(clan, true, member, "WANT_CHANGE_CLAN_MASTER");
				// After the handover the logged-in player is no longer the clan master.
				Assert.True(Play.RunUntil(() => Shows(member + " is the clan master now.") && !GameManager.Get().myPlayer.isClanMaster));
			}
			finally
			{
				server.Stop();
			}
		}

		[Fact]
		public void TheMasterBansAMemberFromItsInfo()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				string member = ClanOfTwo(server);
				Scene_Clan clan = (Scene_Clan)GameManager.Get().currentScene;
				// The member's row is Item_0 or Item_1, whichever one does not show the master's
				// name.
				GameObject cell = GameObject.Find("Scene_Clan/clanMemberScrollView/Item_" + (Play.TextAt("Scene_Clan/clanMemberScrollView/Item_0/name") == member ? 0 : 1));
				cell.SendMessage("OnInfo");
				// OnInfo opens the member's info, and the ban here acts on the member shown there.
				clan.OnClickBanPlayerFromInfo();
				Alert(member + " 를(을) 클랜에서 추방하시겠습니까?").onOK();
				Assert.True(Play.RunUntil(() => Shows(member + " has been banned from the clan.") && GameManager.Get().myPlayer.tclan.players.Count == 1));
			}
			finally
			{
				server.Stop();
			}
		}
	}
}
