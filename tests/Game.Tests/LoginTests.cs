/*
 * xUnit tests that drive the client's login flows against a local server from Play.StartServer.
 * They find UI objects by scene path, invoke handlers with SendMessage, and poll with
 * Play.RunUntil until the expected text appears. They cover guest sign-up and re-login, name
 * checks, account sign-up, refused logins and an outdated client. Every test stops its server in a
 * finally block.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Tests in one xUnit collection do not run in parallel, which matters here because they share
	/// the GameManager singleton and PlayerPrefs.
	/// </summary>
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
				// The guest ID saved in PlayerPrefs and the player id are captured so the second
				// login can be compared against them.
				string guestID = PlayerPrefs.GetString(Constants.KEY_ID, string.Empty);
				long playerID = GameManager.Get().myPlayer.id;
				Assert.StartsWith("guest", guestID);

				// a second start with the same PlayerPrefs
				Assert.Equal(Constants.AccountType.GUEST, PlayerPrefs.GetInt(Constants.KEY_LATEST_LOGIN_TYPE, -1));
				Assert.NotNull(Play.LoginAgain(server, guestID));
				// An equal player id shows the second login reached the same guest account.
				Assert.Equal(playerID, GameManager.Get().myPlayer.id);
			}
			finally
			{
				server.Stop();
			}
		}

		/// <summary>
		/// Sets the field's text directly instead of typing. GameObject.Find returns null for a
		/// missing path, so a wrong path throws here.
		/// </summary>
		static void Type(string path, string text)
		{
			GameObject.Find(path).GetComponent<UnityEngine.UI.InputField>().text = text;
		}

		// The refusal that the login screen shows, closed, and the login screen still there.
		static void AssertRefused(string message)
		{
			// Waits for the alert text, closes the alert with onOK and runs 0.5 s so a scene
			// change, if any, would show before the check.
			Assert.True(Play.RunUntil(() => Play.TextAt("Scene_Login/root/panel_alert/messageLabel") == message));
			GameObject.Find("Scene_Login/root/panel_alert").SendMessage("onOK");
			Play.RunFor(0.5f);
			Assert.IsType<Scene_Login>(GameManager.Get().currentScene);
		}

		[Fact]
		public void TheSignUpChecksTheNameThenTheIdLogsInAfterAWrongPasswordAndAnIdNobodySignedUpIsRefused()
		{
			GameServer.Server server = Play.StartServer();
			try
			{
				Scene_Login login = Play.ToLoginScreen(server);
				login.ShowZHLogin();
				GameObject.Find("Scene_Login/_panelZHLogin").SendMessage("SignUp");
				GameObject panel = GameObject.Find("Scene_Login/_panelZHSignUp");
				UnityEngine.UI.InputField name = GameObject.Find("Scene_Login/_panelZHSignUp/_name").GetComponent<UnityEngine.UI.InputField>();

				// With an empty name, the message is asserted at once, unlike the later name
				// checks, which poll for their result.
				panel.SendMessage("NameCheck");
				Assert.Equal(LocalizerUtility.Localized("apexnetwork_23"), Play.TextAt("Scene_Login/canvas/Popup_OneBtn(Clone)/_message"));

				GameObject.Find("Scene_Login/canvas/Popup_OneBtn(Clone)").SendMessage("OnClickButton");
				Play.RunFor(0.1f);
				// A name the server refuses.
				name.text = "shitlord";
				panel.SendMessage("NameCheck");
				Assert.True(Play.RunUntil(() => Play.TextAt("Scene_Login/canvas/Popup_OneBtn(Clone)/_message") == "This nickname cannot be used."));

				// Logging in as a guest creates a name that is then taken, and the next check must
				// report it as in use.
				Play.LoginAsGuest(server);
				Play.ToLoginScreen(server).ShowZHLogin();
				GameObject.Find("Scene_Login/_panelZHLogin").SendMessage("SignUp");
				GameObject.Find("Scene_Login/_panelZHSignUp/_name").GetComponent<UnityEngine.UI.InputField>().text = GameManager.Get().myPlayer.tplayer.@public.name;
				GameObject.Find("Scene_Login/_panelZHSignUp").SendMessage("NameCheck");
				// The RunUntil result is ignored here; the Assert.Equal below does the check.
				Play.RunUntil(() => Play.TextAt("Scene_Login/canvas/Popup_OneBtn(Clone)/_message") == "This nickname is already in use.");
				Assert.Equal("This nickname is already in use.", Play.TextAt("Scene_Login/canvas/Popup_OneBtn(Clone)/_message"));

				// a free name, then the sign-up, which logs in
				GameObject.Find("Scene_Login/canvas/Popup_OneBtn(Clone)").SendMessage("OnClickButton");
				Type("Scene_Login/_panelZHSignUp/_name", "Alice");
				GameObject.Find("Scene_Login/_panelZHSignUp").SendMessage("NameCheck");
				Assert.True(Play.RunUntil(() => Play.TextAt("Scene_Login/canvas/Popup_OneBtn(Clone)/_message") == "This nickname is available."));
				GameObject.Find("Scene_Login/canvas/Popup_OneBtn(Clone)").SendMessage("OnClickButton");
				Type("Scene_Login/_panelZHSignUp/_id", "alice");
				Type("Scene_Login/_panelZHSignUp/_Email", "alice@example.com");
				Type("Scene_Login/_panelZHSignUp/_password", "secret");
				Type("Scene_Login/_panelZHSignUp/_confirmPassword", "secret");
				GameObject.Find("Scene_Login/_panelZHSignUp").SendMessage("SignUp");
				Assert.NotNull(Play.InLobby());
				Assert.Equal("Alice", GameManager.Get().myPlayer.tplayer.@public.name);

				// a new start: an id nobody signed up, a wrong password, then the right one, each from the same login screen
				Play.ToLoginScreen(server).ShowZHLogin();
				Type("Scene_Login/_panelZHLogin/_id", "nobody");
				Type("Scene_Login/_panelZHLogin/_password", "secret");
				GameObject.Find("Scene_Login/_panelZHLogin").SendMessage("Login");
				AssertRefused("There is no account with this ID.");
				Scene_Login.Get().ShowZHLogin();
				Type("Scene_Login/_panelZHLogin/_id", "alice");
				Type("Scene_Login/_panelZHLogin/_password", "wrong");
				GameObject.Find("Scene_Login/_panelZHLogin").SendMessage("Login");
				AssertRefused("The ID or password is wrong.");
				Scene_Login.Get().ShowZHLogin();
				// The id field still holds the id typed before the wrong password, so only the
				// password is retyped.
				Type("Scene_Login/_panelZHLogin/_password", "secret");
				GameObject.Find("Scene_Login/_panelZHLogin").SendMessage("Login");
				Assert.NotNull(Play.InLobby());
				Assert.Equal("Alice", GameManager.Get().myPlayer.tplayer.@public.name);
				Assert.Equal("alice", PlayerPrefs.GetString(Constants.KEY_ID, string.Empty));
				// The login keeps the id in PlayerPrefs but not the password.
				Assert.False(PlayerPrefs.HasKey(Constants.KEY_PASSWORD));
			}
			finally
			{
				server.Stop();
			}
		}

		[Fact]
		public void AClientOlderThanTheServerIsRefusedWithTheServersMessageAndStaysAtTheLogin()
		{
			// The server is started with int.MaxValue so that the client is refused as outdated,
			// as the assertions below expect.
			GameServer.Server server = Play.StartServer(int.MaxValue);
			try
			{
				Play.ToLoginScreen(server).OnLoginGuest();

				Assert.True(Play.RunUntil(() => Play.TextAt("Scene_Login/root/panel_alert/messageLabel") == "A new version is available. Please update the game."));
				// Runs one more second so that a delayed move to the lobby would be caught.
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
