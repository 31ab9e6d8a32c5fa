using System;
using System.Collections.Generic;
using System.Reflection;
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
			// AwesomeSceneManager.Load(name) from the lobby's buttons: the friends and the clan screens.
			{ "Friend", new[] { "Scene_Friend" } },
			{ "Clan", new[] { "Scene_Clan" } },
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

		// Objects of no class of the game's own that a scene holds and keeps across scenes: the common pack, which the clan
		// scene looks for (without it, it goes to the title).
		static readonly Dictionary<string, string[]> keptObjects = new Dictionary<string, string[]>
		{
			{ "Scene_Start", new[] { "LMCommonPack" } },
		};

		// Panels that the scenes hold closed (inactive) until a button opens them: path -> the panel's classes.
		static readonly Dictionary<string, string[]> panels = new Dictionary<string, string[]>
		{
			{ "Scene_Lobby/Panel_PostBox", new[] { "Panel_PostBox" } },
		};

		// What the scenes hold beyond blank objects: a list's cell template, a prefab outside the scene's hierarchy, carries its cell's classes.
		static readonly Dictionary<string, string[]> templates = new Dictionary<string, string[]>
		{
			{ "Scene_Friend/friendListScrollView/itemTemplate", new[] { "FriendMemberCell", "UIDragScrollView" } },
			{ "Scene_Friend/friendRequestScrollView/itemTemplate", new[] { "FriendRequestCell", "UIDragScrollView" } },
			{ "Scene_Lobby/Panel_PostBox/draggablePanel/itemTemplate", new[] { "PostBoxCell", "UIDragScrollView" } },
			{ "Scene_Clan/clanMemberScrollView/itemTemplate", new[] { "ClanMemberCell", "UIDragScrollView" } },
		};

		// Arrays of objects that a scene's component holds (a serialized array is otherwise empty): root class and field -> length.
		static readonly Dictionary<string, int> arrays = new Dictionary<string, int>
		{
			{ "Scene_Clan.setClanMarkSlotLabels", 4 },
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
			string[] kept;
			if (keptObjects.TryGetValue(scene.name, out kept))
				foreach (string name in kept)
					UnityEngine.Object.DontDestroyOnLoad(new GameObject(name));
			foreach (string root in Lookup(scene.name, mode))
			{
				KeyValuePair<float, string> call;
				GameObject go = GameObject.Find(root);
				if (go == null)
					continue;
				if (animationEvents.TryGetValue(root, out call))
					go.GetComponent<MonoBehaviour>().Invoke(call.Value, call.Key);
				foreach (KeyValuePair<string, int> array in arrays)
				{
					if (!array.Key.StartsWith(root + "."))
						continue;
					FieldInfo field = FindClass(root).GetField(array.Key.Substring(root.Length + 1), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
					Array items = Array.CreateInstance(field.FieldType.GetElementType(), array.Value);
					for (int i = 0; i < array.Value; i++)
					{
						GameObject item = new GameObject(field.Name + i);
						item.transform.SetParent(go.transform, false);
						items.SetValue(item.AddComponent(field.FieldType.GetElementType()), i);
					}
					field.SetValue(go.GetComponent(FindClass(root)), items);
				}
				foreach (KeyValuePair<string, string[]> panel in panels)
				{
					if (!panel.Key.StartsWith(root + "/"))
						continue;
					string parent = panel.Key.Substring(0, panel.Key.LastIndexOf('/'));
					GameObject p = new GameObject(panel.Key.Substring(parent.Length + 1));
					p.SetActive(false);
					p.transform.SetParent(parent == root ? go.transform : go.transform.Find(parent.Substring(root.Length + 1)), false);
					foreach (string className in panel.Value)
						p.AddComponent(FindClass(className));
				}
				foreach (KeyValuePair<string, string[]> template in templates)
				{
					Transform t = template.Key.StartsWith(root + "/") ? go.transform.Find(template.Key.Substring(root.Length + 1)) : null;
					if (t == null)
						continue;
					foreach (string className in template.Value)
						t.gameObject.AddComponent(FindClass(className));
					t.gameObject.SetActive(false);
					t.SetParent(null, false);
				}
			}
		}

		static Type FindClass(string name)
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type type = assembly.GetType(name);
				if (type != null)
					return type;
			}
			return null;
		}
	}
}
