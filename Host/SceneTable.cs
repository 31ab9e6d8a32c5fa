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
			// AwesomeSceneManager.Load(name) from the lobby's buttons: the friends and the clan screens.
			{ "Friend", new[] { "Scene_Friend" } },
			{ "Clan", new[] { "Scene_Clan" } },
			// Topbar.OnClickSetting, Panel_CollectionInfo, AwesomeSceneManager.LoadCollection; the ranking's name is the one its Awake loads.
			{ "Setting", new[] { "Scene_Setting" } },
			{ "Scene_Laboratory", new[] { "Scene_Lab" } },
			{ "Collection", new[] { "Scene_Collection" } },
			{ "Scene_Ranking2", new[] { "Scene_Ranking" } },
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

		// What a scene's objects carry where the code reads it and a blank object would not do (the prefabs that fields hold,
		// the elements of arrays): object path -> component classes; an object the scene lacks is made under its parent.
		static readonly Dictionary<string, string[]> objects = new Dictionary<string, string[]>
		{
			{ "Scene_Lobby/roomCellPrefab", new[] { "RoomCell" } },
			{ "Scene_Lobby/changeChannelPannel/channelPrefab", new[] { "ChannelCell", "UIDragScrollView" } },
			// the lobby's chat: its lines, the clan and megaphone (world) modes it listens to
			{ "Scene_Lobby/chattingManager/_table/_prefab", new[] { "UILabel" } },
			{ "Scene_Lobby/chattingManager/clanSelect", new[] { "ChattingModeSelectButton" } },
			{ "Scene_Lobby/chattingManager/megaphoneSelect", new[] { "ChattingModeSelectButton" } },
			{ "Scene_Lobby/chattingManager/clanEnable", new[] { "ChattingModeEnableButton" } },
			{ "Scene_Lobby/chattingManager/megaphoneEnable", new[] { "ChattingModeEnableButton" } },
		};

		// The values those objects hold where the code reads them: "object path.field" -> value; "@PATH,PATH" is the
		// component of the field's (element) type at each path. They are in place before the objects wake.
		static readonly Dictionary<string, object> values = new Dictionary<string, object>
		{
			{ "Scene_Lobby/chattingManager._isLobby", true },
			{ "Scene_Lobby/chattingManager._ingameChatDefault", null },
			{ "Scene_Lobby/chattingManager._ingameChatSmall", null },
			{ "Scene_Lobby/chattingManager._modeSelectBtns", "@Scene_Lobby/chattingManager/clanSelect,Scene_Lobby/chattingManager/megaphoneSelect" },
			{ "Scene_Lobby/chattingManager._modeEnableBtns", "@Scene_Lobby/chattingManager/clanEnable,Scene_Lobby/chattingManager/megaphoneEnable" },
			{ "Scene_Lobby/chattingManager/clanSelect._type", 2 },
			{ "Scene_Lobby/chattingManager/clanSelect._chattingManager", "@Scene_Lobby/chattingManager" },
			{ "Scene_Lobby/chattingManager/megaphoneSelect._type", 3 },
			{ "Scene_Lobby/chattingManager/megaphoneSelect._chattingManager", "@Scene_Lobby/chattingManager" },
			{ "Scene_Lobby/chattingManager/clanEnable._type", 2 },
			{ "Scene_Lobby/chattingManager/clanEnable._chattingManager", "@Scene_Lobby/chattingManager" },
			{ "Scene_Lobby/chattingManager/megaphoneEnable._type", 3 },
			{ "Scene_Lobby/chattingManager/megaphoneEnable._chattingManager", "@Scene_Lobby/chattingManager" },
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

		// Serialized arrays that a scene fills: root class -> (field, number of elements); each element is a blank child named FIELD_i.
		static readonly Dictionary<string, KeyValuePair<string, int>> arrayFields = new Dictionary<string, KeyValuePair<string, int>>
		{
			{ "Scene_Setting", new KeyValuePair<string, int>("chatMacros", 3) },
			{ "Scene_Lab", new KeyValuePair<string, int>("_labDolEs", 4) },
			{ "Scene_Clan", new KeyValuePair<string, int>("setClanMarkSlotLabels", 4) },
		};

		// Children that a scene holds inactive until its code opens them: root class -> child names.
		static readonly Dictionary<string, string[]> inactiveChildren = new Dictionary<string, string[]>
		{
			{ "Scene_Setting", new[] { "panel_controllerSetting" } },
		};

		// The components of the item template of a scene's lists: root class -> (path of the list under the root, class names).
		static readonly Dictionary<string, KeyValuePair<string, string>[]> listCells = new Dictionary<string, KeyValuePair<string, string>[]>
		{
			{ "Scene_Lab", new[] { new KeyValuePair<string, string>("_gettableSkinList/draggablePanel", "LabSkinCell UIDragScrollView") } },
			{ "Scene_Ranking", new[] { new KeyValuePair<string, string>("table", "RankingCell") } },
		};

		public static IEnumerable<string> Lookup(string sceneName, LoadSceneMode mode)
		{
			string[] roots;
			if (mode == LoadSceneMode.Additive && additiveScenes.TryGetValue(sceneName, out roots))
				return roots;
			return scenes.TryGetValue(sceneName, out roots) ? roots : null;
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
				foreach (KeyValuePair<string, string[]> panel in panels)
				{
					if (!panel.Key.StartsWith(root + "/"))
						continue;
					string parent = panel.Key.Substring(0, panel.Key.LastIndexOf('/'));
					GameObject p = new GameObject(panel.Key.Substring(parent.Length + 1));
					p.SetActive(false);
					p.transform.SetParent(parent == root ? go.transform : go.transform.Find(parent.Substring(root.Length + 1)), false);
					foreach (string className in panel.Value)
						p.AddComponent(FindType(className));
				}
				foreach (KeyValuePair<string, string[]> template in templates)
				{
					Transform t = template.Key.StartsWith(root + "/") ? go.transform.Find(template.Key.Substring(root.Length + 1)) : null;
					if (t == null)
						continue;
					foreach (string className in template.Value)
						t.gameObject.AddComponent(FindType(className));
					t.gameObject.SetActive(false);
					t.SetParent(null, false);
				}
				KeyValuePair<string, int> array;
				if (go != null && arrayFields.TryGetValue(root, out array))
					FillArray(go.GetComponent<MonoBehaviour>(), array.Key, array.Value);
				KeyValuePair<string, string>[] lists;
				if (go != null && listCells.TryGetValue(root, out lists))
					foreach (KeyValuePair<string, string> list in lists)
						foreach (string cell in list.Value.Split(' '))
							go.transform.Find(list.Key).GetComponent<UIDraggablePanel2>().itemTemplate.AddComponent(FindType(cell));
				string[] children;
				if (go != null && inactiveChildren.TryGetValue(root, out children))
					foreach (string child in children)
						go.transform.Find(child).gameObject.SetActive(false);
			}
		}


		public static void OnSceneMade(Scene scene, List<GameObject> roots)
		{
			// A scene's popups are closed until the code opens them.
			System.Type popup = FindType("PopupPanel");
			foreach (GameObject root in roots)
				foreach (MonoBehaviour c in root.GetComponentsInChildren<MonoBehaviour>(true))
					if (popup.IsInstanceOfType(c) && c.gameObject != root)
						c.gameObject.SetActive(false);
			foreach (KeyValuePair<string, string[]> entry in objects)
			{
				GameObject go = At(roots, entry.Key, true);
				if (go != null)
					foreach (string component in entry.Value)
						go.AddComponent(FindType(component));
			}
			foreach (KeyValuePair<string, object> entry in values)
			{
				int dot = entry.Key.LastIndexOf('.');
				GameObject go = At(roots, entry.Key.Substring(0, dot), false);
				if (go != null)
					SetValue(roots, go, entry.Key.Substring(dot + 1), entry.Value);
			}
		}

		static GameObject At(List<GameObject> roots, string path, bool make)
		{
			int slash = path.LastIndexOf('/');
			if (slash < 0)
				return roots.Find(r => r.name == path);
			GameObject parent = At(roots, path.Substring(0, slash), false);
			if (parent == null)
				return null;
			Transform found = parent.transform.Find(path.Substring(slash + 1));
			if (found != null || !make)
				return found != null ? found.gameObject : null;
			GameObject go = new GameObject(path.Substring(slash + 1));
			go.transform.SetParent(parent.transform, false);
			return go;
		}

		// The field on the object's component that declares it; a blank object that the field held goes (the scene has none).
		static void SetValue(List<GameObject> roots, GameObject go, string fieldName, object value)
		{
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			foreach (Component c in go.GetComponents<Component>())
			{
				FieldInfo field = null;
				for (System.Type t = c.GetType(); t != null && field == null; t = t.BaseType)
					field = t.GetField(fieldName, flags | BindingFlags.DeclaredOnly);
				if (field == null)
					continue;
				string refs = value as string;
				if (refs != null && refs.StartsWith("@"))
				{
					string[] paths = refs.Substring(1).Split(',');
					System.Type type = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType;
					System.Array found = System.Array.CreateInstance(type, paths.Length);
					for (int i = 0; i < paths.Length; i++)
						found.SetValue(At(roots, paths[i], false).GetComponent(type), i);
					value = field.FieldType.IsArray ? found : found.GetValue(0);
				}
				Component blank = field.GetValue(c) as Component;
				if (blank != null && blank.gameObject.name == fieldName && blank.transform.parent == go.transform)
					UnityEngine.Object.DestroyImmediate(blank.gameObject);
				field.SetValue(c, value);
				return;
			}
		}

		// The game's classes and the NGUI stand-in's.
		static System.Type FindType(string name)
		{
			return System.Type.GetType(name + ", Assembly-CSharp") ?? System.Type.GetType(name + ", Plugins");
		}
	}
}
