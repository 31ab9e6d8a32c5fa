using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The screens opened from the lobby: settings, lab, ranking, collection, notices.
	[Collection("PlayerLoop")]
	public class LobbyScreensTests
	{
		static Scene_Setting OpenSettings(GameServer.Server server)
		{
			Play.LoginAsGuest(server);
			Topbar.Get().OnClickSetting();
			Play.RunUntil(() => Scene_Setting.Get() != null);
			return Scene_Setting.Get();
		}

		static void AgainAsTheSameGuest(GameServer.Server server)
		{
			string id = PlayerPrefs.GetString(Constants.KEY_ID, string.Empty);
			int accountType = PlayerPrefs.GetInt(Constants.KEY_LATEST_LOGIN_TYPE, -1);
			Play.ToLoginScreen(server);
			PlayerPrefs.SetString(Constants.KEY_ID, id);
			PlayerPrefs.SetInt(Constants.KEY_LATEST_LOGIN_TYPE, accountType);
			Scene_Login.Get().OnLoginGuest();
			Play.RunUntil(() => Scene_Lobby.Get() != null && GameManager.Get().currentScene == Scene_Lobby.Get());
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
				Play.RunFor(0.5f);
				Assert.Equal(0, PlayerPrefs.GetInt("InviteRoomEnabled", 1));
				Assert.Equal(0, PlayerPrefs.GetInt("AudioBGMEnabled", 1));

				AgainAsTheSameGuest(server);
				Assert.False(GameManager.Get().inviteRoomEnabled);
				Assert.False(GameManager.Get().friendRequestEnabled);
			}
			finally
			{
				GameManager.Get().bgmEnabled = true;
				server.Stop();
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
				GameObject.Find("Scene_Setting/root/DIALOG_REGISTER_COUPONCODE_TITLE").SendMessage("onOK");

				Assert.True(Play.RunUntil(() => Play.TextAt("Scene_Setting/root/panel_alert/messageLabel") == "This coupon is not valid."));
			}
			finally
			{
				server.Stop();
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
				setting.OnClickSaveMacro();
				setting.OnClickMacroSetting();

				Assert.Equal("Greetings", MacroManager.get().GetMacroName(0));
				Assert.Equal("hello", Play.TextAt("Scene_Setting/chatMacros_0/label"));
			}
			finally
			{
				server.Stop();
			}
		}

		[Fact]
		public void LoggingOutClosesTheConnectionAndShowsTheLoginScreen()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				OpenSettings(server).OnClickToLogin();
				GameObject.Find("Scene_Setting/root/DIALOG_RESET_GAME_PROGRESS").SendMessage("onOK");

				Assert.True(Play.RunUntil(() => GameManager.Get().currentScene is Scene_Login));
				Assert.Null(GameManager.Get().loginResult);
			}
			finally
			{
				server.Stop();
			}
		}
	}
}
