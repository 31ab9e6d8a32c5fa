using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Host
{
	// The start: plays the Unity player's part for the game's code.
	public static class Program
	{
		public static int Main(string[] args)
		{
			PlayerLoop.resourcesFolder = Path.Combine(AppContext.BaseDirectory, "Resources");
			PlayerLoop.prefsFile = Path.Combine(Directory.GetCurrentDirectory(), "PlayerPrefs.json");
			// The game's scripts, as the player loads them before the first scene.
			Assembly.Load("Assembly-CSharp");
			SceneManager.sceneTable = SceneTable.Lookup;
			SceneManager.sceneLoaded += SceneTable.OnSceneLoaded;
			SceneManager.rootMade = SceneTable.OnRootMade;
			new InputRunner(Console.In, true).Run("Scene_Init");
			return 0;
		}
	}
}
