/*
 * Boots the game from Scene_Init through the host's scene table, records each scene as it loads
 * and checks the order up to the login screen.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
	[Collection("PlayerLoop")]
	public class StartTests
	{
		[Fact]
		public void SceneInitRunsThroughTheLogoAndLoadingToTheLoginScreen()
		{
			List<string> loaded = new List<string>();
			UnityAction<Scene, LoadSceneMode> record = (scene, mode) => loaded.Add(scene.name);
			// The table and loaded hook must be in place before LoadScene, and both handlers are
			// removed in finally.
			SceneManager.sceneTable = Host.SceneTable.Lookup;
			SceneManager.sceneLoaded += Host.SceneTable.OnSceneLoaded;
			SceneManager.sceneLoaded += record;
			try
			{
				SceneManager.LoadScene("Scene_Init");
				// At most 600 frames of 1/60 s, ten seconds of game time, ending early once a
				// Scene_Login exists.
				for (int i = 0; i < 600 && Object.FindObjectOfType<Scene_Login>() == null; i++)
					PlayerLoop.RunFrame(1f / 60f);

				Assert.Equal(new[] { "Scene_Init", "Scene_Start", "Scene_Loading", "00_Intro" }, loaded);
				Assert.True(GameManager.Get().isSceneInitLoaded);
				Assert.NotNull(ServerManager.Get());
				Assert.IsType<Scene_Login>(GameManager.Get().currentScene);
			}
			finally
			{
				SceneManager.sceneLoaded -= record;
				SceneManager.sceneLoaded -= Host.SceneTable.OnSceneLoaded;
			}
		}
	}
}
