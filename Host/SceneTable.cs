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
			{ "Lobby", new[] { "Scene_Lobby", "Topbar" } },
			{ "TestingGround", new[] { "Scene_Game" } },
			// Topbar.OnClickSetting, Panel_CollectionInfo, AwesomeSceneManager.LoadCollection; the ranking's name is the one its Awake loads.
			{ "Setting", new[] { "Scene_Setting" } },
			{ "Scene_Laboratory", new[] { "Scene_Lab" } },
			{ "Collection", new[] { "Scene_Collection" } },
			{ "Scene_Ranking2", new[] { "Scene_Ranking" } },
		};

		// Scenes loaded additively over the current one: AwesomeSceneManager's loading overlay.
		static readonly Dictionary<string, string[]> additiveScenes = new Dictionary<string, string[]>
		{
			{ "TestingGround", new[] { "Scene_Loading" } },
			// the notices over the lobby, unloaded by Scene_Notice.UnloadScene
			{ "Notice", new[] { "Scene_Notice" } },
		};

		// What the scenes' animations call by name when they end: root class -> (seconds after load, method).
		static readonly Dictionary<string, KeyValuePair<float, string>> animationEvents = new Dictionary<string, KeyValuePair<float, string>>
		{
			{ "Scene_Logo", new KeyValuePair<float, string>(2f, "OnAnimationEnd") },
		};

		// Serialized arrays that a scene fills: root class -> (field, number of elements); each element is a blank child named FIELD_i.
		static readonly Dictionary<string, KeyValuePair<string, int>> arrayFields = new Dictionary<string, KeyValuePair<string, int>>
		{
			{ "Scene_Setting", new KeyValuePair<string, int>("chatMacros", 3) },
			{ "Scene_Lab", new KeyValuePair<string, int>("_labDolEs", 4) },
		};

		// Children that a scene holds inactive until its code opens them: root class -> child names.
		static readonly Dictionary<string, string[]> inactiveChildren = new Dictionary<string, string[]>
		{
			{ "Scene_Setting", new[] { "panel_controllerSetting" } },
			{ "Scene_Collection", new[] { "_scrollView/itemTemplate", "_infoPanel", "_animationPanel" } },
		};

		// Components that children of a scene carry beyond their field's class (a list's item template its cell):
		// root class -> (path of the child under the root, class names).
		static readonly Dictionary<string, KeyValuePair<string, string>[]> childComponents = new Dictionary<string, KeyValuePair<string, string>[]>
		{
			{ "Scene_Loading", new[] { new KeyValuePair<string, string>("chatBalloon", "Image") } },
			{ "Scene_Lab", new[] { new KeyValuePair<string, string>("_gettableSkinList/draggablePanel/itemTemplate", "LabSkinCell UIDragScrollView") } },
			{ "Scene_Ranking", new[] { new KeyValuePair<string, string>("table/itemTemplate", "RankingCell") } },
			{ "Scene_Notice", new[] { new KeyValuePair<string, string>("_noticePrefab", "NoticeCell"), new KeyValuePair<string, string>("_indicatorPanel/indicatorPrefab", "UISprite") } },
			{ "Scene_Collection", new[] { new KeyValuePair<string, string>("_scrollView/itemTemplate", "CollectionCell UIDragScrollView"), new KeyValuePair<string, string>("_scrollView", "UIPanel UICenterOnChild") } },
		};

		// Serialized fields that take a component on another child of the scene: root class -> (field, path of the child).
		static readonly Dictionary<string, KeyValuePair<string, string>> fieldLinks = new Dictionary<string, KeyValuePair<string, string>>
		{
			{ "Scene_Collection", new KeyValuePair<string, string>("_centeredScrollView", "_scrollView") },
		};

		public static IEnumerable<string> Lookup(string sceneName, LoadSceneMode mode)
		{
			string[] roots;
			if (mode == LoadSceneMode.Additive && additiveScenes.TryGetValue(sceneName, out roots))
				return roots;
			return scenes.TryGetValue(sceneName, out roots) ? roots : null;
		}

		static Type FindType(string name)
		{
			foreach (Assembly assembly in new[] { typeof(Scene_Base).Assembly, typeof(UIDraggablePanel2).Assembly, typeof(GameObject).Assembly })
				foreach (Type type in assembly.GetTypes())
					if (type.Name == name)
						return type;
			return null;
		}

		static void FillArray(Component owner, string fieldName, int count)
		{
			FieldInfo field = owner.GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			Type elementType = field.FieldType.GetElementType();
			Array elements = Array.CreateInstance(elementType, count);
			for (int i = 0; i < count; i++)
			{
				GameObject element = new GameObject(fieldName + "_" + i);
				element.transform.SetParent(owner.transform, false);
				elements.SetValue(element.AddComponent(elementType), i);
			}
			field.SetValue(owner, elements);
		}

		// What a scene holds in a root before it wakes: its arrays, its children's own components and links, the children it keeps closed.
		public static void OnRootMade(GameObject go)
		{
			KeyValuePair<string, int> array;
			if (arrayFields.TryGetValue(go.name, out array))
				FillArray(go.GetComponent<MonoBehaviour>(), array.Key, array.Value);
			KeyValuePair<string, string>[] components;
			if (childComponents.TryGetValue(go.name, out components))
				foreach (KeyValuePair<string, string> child in components)
					foreach (string component in child.Value.Split(' '))
						go.transform.Find(child.Key).gameObject.AddComponent(FindType(component));
			KeyValuePair<string, string> link;
			if (fieldLinks.TryGetValue(go.name, out link))
			{
				MonoBehaviour owner = go.GetComponent<MonoBehaviour>();
				FieldInfo field = owner.GetType().GetField(link.Key, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				field.SetValue(owner, go.transform.Find(link.Value).GetComponent(field.FieldType));
			}
			string[] children;
			if (inactiveChildren.TryGetValue(go.name, out children))
				foreach (string child in children)
					go.transform.Find(child).gameObject.SetActive(false);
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
