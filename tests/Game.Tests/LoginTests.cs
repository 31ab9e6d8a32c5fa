using UnityEngine;
using Xunit;

namespace Game.Tests
{
	[Collection("PlayerLoop")]
	public class LoginTests
	{
		[Fact]
		public void AGuestSignsUpLogsInAndReachesTheLobbyThenLogsInAgainAsTheSameGuest()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				Scene_Lobby lobby = Play.LoginAsGuest(server);

				Assert.NotNull(lobby);
				Assert.Equal("LOCAL", GameManager.Get().channel.name);
				string guestID = PlayerPrefs.GetString(Constants.KEY_ID, string.Empty);
				long playerID = GameManager.Get().myPlayer.id;
				Assert.StartsWith("guest", guestID);

				// a second start with the same PlayerPrefs
				Assert.Equal((int)Constants.AccountType.GUEST, PlayerPrefs.GetInt(Constants.KEY_LATEST_LOGIN_TYPE, -1));
				Assert.NotNull(Play.LoginAgain(server, guestID));
				Assert.Equal(playerID, GameManager.Get().myPlayer.id);
			}
			finally
			{
				server.Stop();
			}
		}

		[Fact]
		public void TheNameCheckRefusesAnEmptyNameABadWordAndANameTheServerHolds()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				Scene_Login login = Play.ToLoginScreen(server);
				login.ShowZHSignUp();
				GameObject panel = GameObject.Find("Scene_Login/_panelZHSignUp");
				UnityEngine.UI.InputField name = GameObject.Find("Scene_Login/_panelZHSignUp/_name").GetComponent<UnityEngine.UI.InputField>();

				panel.SendMessage("NameCheck");
				Assert.Equal(LocalizerUtility.Localized("apexnetwork_23"), Play.TextAt("Scene_Login/canvas/Popup_OneBtn(Clone)/_message"));

				GameObject.Find("Scene_Login/canvas/Popup_OneBtn(Clone)").SendMessage("OnClickButton");
				Play.RunFor(0.1f);
				name.text = "shitlord";
				panel.SendMessage("NameCheck");
				Assert.True(Play.RunUntil(() => Play.TextAt("Scene_Login/canvas/Popup_OneBtn(Clone)/_message") == "This nickname cannot be used."));

				Play.LoginAsGuest(server);
				Play.ToLoginScreen(server).ShowZHSignUp();
				GameObject.Find("Scene_Login/_panelZHSignUp/_name").GetComponent<UnityEngine.UI.InputField>().text = GameManager.Get().myPlayer.tplayer.@public.name;
				GameObject.Find("Scene_Login/_panelZHSignUp").SendMessage("NameCheck");
				Play.RunUntil(() => Play.TextAt("Scene_Login/canvas/Popup_OneBtn(Clone)/_message") == "This nickname is already in use.");
				Assert.Equal("This nickname is already in use.", Play.TextAt("Scene_Login/canvas/Popup_OneBtn(Clone)/_message"));
			}
			finally
			{
				server.Stop();
			}
		}

		[Fact]
		public void AClientOlderThanTheServerIsRefusedWithTheServersMessageAndStaysAtTheLogin()
		{
			GameServer.Server server = Play.StartServer(int.MaxValue);
			try
			{
				Play.ToLoginScreen(server).OnLoginGuest();

				Assert.True(Play.RunUntil(() => Play.TextAt("Scene_Login/root/panel_alert/messageLabel") == "A new version is available. Please update the game."));
				Play.RunFor(1f);
				Assert.Null(Scene_Lobby.Get());
				Assert.IsType<Scene_Login>(GameManager.Get().currentScene);
			}
			finally
			{
				server.Stop();
			}
		}
	}
}
