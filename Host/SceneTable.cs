using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Host
{
	// The scenes Unity would have in its build: scene name -> the classes at the scene's root (scenes are not written).
	public static class SceneTable
	{
		static readonly Dictionary<string, string[]> scenes = new Dictionary<string, string[]>
		{
			{ "Scene_Init", new[] { "Scene_Init" } },
			// Scene_Init loads it; it holds what nothing else creates and the logo.
			{ "Scene_Start", new[] { "ServerManager", "AwesomeSceneManager", "Scene_Logo" } },
			{ "Logo", new[] { "Scene_Logo" } },
			{ "Scene_Loading", new[] { "Scene_Loading" } },
			// The login screen: Scene_Loading falls back to "00_Intro", Scene_Setting restarts at "Title".
			{ "00_Intro", new[] { "Scene_Login" } },
			{ "Title", new[] { "Scene_Login" } },
			// AwesomeSceneManager: "Lobby" from the login and every OnBack, "TestingGround" as the game (its loading overlay is below).
			{ "Lobby", new[] { "Scene_Lobby" } },
			{ "TestingGround", new[] { "Scene_Game" } },
			// AwesomeSceneManager.LoadShop (the lobby, Scene_Friend, Panel_CollectionInfo): the shop and its top bar of minerals and gas.
			{ "Shop", new[] { "Scene_Shop", "Topbar" } },
		};

		// Scenes loaded additively over the current one: AwesomeSceneManager's loading overlay.
		static readonly Dictionary<string, string[]> additiveScenes = new Dictionary<string, string[]>
		{
			{ "TestingGround", new[] { "Scene_Loading" } },
		};

		// What the scenes' animations call by name when they end: root class -> (seconds after load, method).
		static readonly Dictionary<string, KeyValuePair<float, string>> animationEvents = new Dictionary<string, KeyValuePair<float, string>>
		{
			{ "Scene_Logo", new KeyValuePair<float, string>(2f, "OnAnimationEnd") },
		};

		public static IEnumerable<string> Lookup(string sceneName, LoadSceneMode mode)
		{
			string[] roots;
			if (mode == LoadSceneMode.Additive && additiveScenes.TryGetValue(sceneName, out roots))
				return roots;
			return scenes.TryGetValue(sceneName, out roots) ? roots : null;
		}

		public static void OnSceneLoaded(Scene scene, LoadSceneMode mode)
		{
			foreach (string root in Lookup(scene.name, mode))
			{
				KeyValuePair<float, string> call;
				GameObject go = GameObject.Find(root);
				if (go != null && animationEvents.TryGetValue(root, out call))
					go.GetComponent<MonoBehaviour>().Invoke(call.Value, call.Key);
			}
		}
	}
}
