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
		/// <summary>
		/// Keys are the names the code loads scenes by. A name missing here makes Lookup return
		/// null.
		/// </summary>
		static readonly Dictionary<string, string[]> scenes = new Dictionary<string, string[]>
		{
			{ "Scene_Init", new[] { "Scene_Init" } },
			// Scene_Init loads it; it holds what nothing else creates (AndroidManager receives the device's native messages) and the logo.
			{ "Scene_Start", new[] { "ServerManager", "AwesomeSceneManager", "AndroidManager", "Scene_Logo" } },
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
			// the notices over the lobby, unloaded by Scene_Notice.UnloadScene
			{ "Notice", new[] { "Scene_Notice" } },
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

		// What a scene's objects carry where the code reads it and a blank object would not do (the prefabs that fields hold,
		// a list's cell template, a panel the scene holds): object path -> component classes; an object the scene lacks is
		// made under its parent.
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
			// the game scene's chat: the mode buttons that its manager and its two panels share, its lines
			{ "Scene_Game/chattingManager/roomSelect", new[] { "ChattingModeSelectButton" } },
			{ "Scene_Game/chattingManager/clanSelect", new[] { "ChattingModeSelectButton" } },
			{ "Scene_Game/chattingManager/megaphoneSelect", new[] { "ChattingModeSelectButton" } },
			{ "Scene_Game/chattingManager/roomEnable", new[] { "ChattingModeEnableButton" } },
			{ "Scene_Game/chattingManager/clanEnable", new[] { "ChattingModeEnableButton" } },
			{ "Scene_Game/chattingManager/megaphoneEnable", new[] { "ChattingModeEnableButton" } },
			{ "Scene_Game/chattingManager/_table/_prefab", new[] { "UILabel" } },
			{ "Scene_Lobby/Panel_PostBox", new[] { "Panel_PostBox" } },
			{ "Scene_Lobby/Panel_PostBox/draggablePanel/itemTemplate", new[] { "PostBoxCell", "UIDragScrollView" } },
			{ "Scene_Lobby/challengePanel/scrollView/itemTemplate", new[] { "ChallengeCell", "UIDragScrollView" } },
			{ "Scene_Friend/friendListScrollView/itemTemplate", new[] { "FriendMemberCell", "UIDragScrollView" } },
			{ "Scene_Friend/friendRequestScrollView/itemTemplate", new[] { "FriendRequestCell", "UIDragScrollView" } },
			{ "Scene_Clan/clanMemberScrollView/itemTemplate", new[] { "ClanMemberCell", "UIDragScrollView" } },
			{ "Scene_Loading/chatBalloon", new[] { "Image" } },
			{ "Scene_Lab/_gettableSkinList/draggablePanel/itemTemplate", new[] { "LabSkinCell", "UIDragScrollView" } },
			{ "Scene_Ranking/table/itemTemplate", new[] { "RankingCell" } },
			{ "Scene_Notice/_noticePrefab", new[] { "NoticeCell" } },
			{ "Scene_Notice/_indicatorPanel/indicatorPrefab", new[] { "UISprite" } },
			{ "Scene_Collection/_scrollView", new[] { "UIPanel", "UICenterOnChild" } },
			{ "Scene_Collection/_scrollView/itemTemplate", new[] { "CollectionCell", "UIDragScrollView" } },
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
			{ "Scene_Lobby/chattingManager/clanSelect._type", (int)ChattingManager.Type.Clan },
			{ "Scene_Lobby/chattingManager/clanSelect._chattingManager", "@Scene_Lobby/chattingManager" },
			{ "Scene_Lobby/chattingManager/megaphoneSelect._type", (int)ChattingManager.Type.Megaphone },
			{ "Scene_Lobby/chattingManager/megaphoneSelect._chattingManager", "@Scene_Lobby/chattingManager" },
			{ "Scene_Lobby/chattingManager/clanEnable._type", (int)ChattingManager.Type.Clan },
			{ "Scene_Lobby/chattingManager/clanEnable._chattingManager", "@Scene_Lobby/chattingManager" },
			{ "Scene_Lobby/chattingManager/megaphoneEnable._type", (int)ChattingManager.Type.Megaphone },
			{ "Scene_Lobby/chattingManager/megaphoneEnable._chattingManager", "@Scene_Lobby/chattingManager" },
			{ "Scene_Game/chattingManager._modeSelectBtns", "@Scene_Game/chattingManager/roomSelect,Scene_Game/chattingManager/clanSelect,Scene_Game/chattingManager/megaphoneSelect" },
			{ "Scene_Game/chattingManager._modeEnableBtns", "@Scene_Game/chattingManager/roomEnable,Scene_Game/chattingManager/clanEnable,Scene_Game/chattingManager/megaphoneEnable" },
			{ "Scene_Game/chattingManager/_ingameChatDefault._modeSelectBtns", "@Scene_Game/chattingManager/roomSelect,Scene_Game/chattingManager/clanSelect,Scene_Game/chattingManager/megaphoneSelect" },
			{ "Scene_Game/chattingManager/_ingameChatDefault._modeEnableBtns", "@Scene_Game/chattingManager/roomEnable,Scene_Game/chattingManager/clanEnable,Scene_Game/chattingManager/megaphoneEnable" },
			{ "Scene_Game/chattingManager/_ingameChatSmall._modeEnableBtns", "@Scene_Game/chattingManager/roomEnable,Scene_Game/chattingManager/clanEnable,Scene_Game/chattingManager/megaphoneEnable" },
			{ "Scene_Game/chattingManager/_ingameChatDefault._table", "@Scene_Game/chattingManager/_table" },
			// a chat line's label is one line of its font high (the table cuts a taller one)
			{ "Scene_Game/chattingManager/_table/_prefab.mHeight", 16 },
			{ "Scene_Game/chattingManager/roomSelect._chattingManager", "@Scene_Game/chattingManager" },
			{ "Scene_Game/chattingManager/clanSelect._chattingManager", "@Scene_Game/chattingManager" },
			{ "Scene_Game/chattingManager/megaphoneSelect._chattingManager", "@Scene_Game/chattingManager" },
			{ "Scene_Game/chattingManager/roomEnable._chattingManager", "@Scene_Game/chattingManager" },
			{ "Scene_Game/chattingManager/clanEnable._chattingManager", "@Scene_Game/chattingManager" },
			{ "Scene_Game/chattingManager/megaphoneEnable._chattingManager", "@Scene_Game/chattingManager" },
			{ "Scene_Collection._centeredScrollView", "@Scene_Collection/_scrollView" },
			// the collections in a row, 400 apart, that Scene_Collection's own moves step along (+400 from the head's placeholder)
			{ "Scene_Collection/_scrollView.cellOffset", new Vector3(-400f, 0f, 0f) },
			{ "Scene_Clan/clanMemberScrollView/itemTemplate.friendInfo", "@Scene_Clan/friendInfo" },
			// each player label's kick button (PlayerKick) names its label
			{ "Scene_Game/roomPlayerLabels1/kickButtonSprite.index", 1 },
			{ "Scene_Game/roomPlayerLabels2/kickButtonSprite.index", 2 },
			{ "Scene_Game/roomPlayerLabels3/kickButtonSprite.index", 3 },
			{ "Scene_Game/roomPlayerLabels4/kickButtonSprite.index", 4 },
			{ "Scene_Game/roomPlayerLabels5/kickButtonSprite.index", 5 },
			{ "Scene_Game/roomPlayerLabels6/kickButtonSprite.index", 6 },
			{ "Scene_Game/roomPlayerLabels7/kickButtonSprite.index", 7 },
		};

		// The objects a scene holds closed until its code opens them (its popups are closed too).
		static readonly string[] closed =
		{
			"Scene_Lobby/Panel_PostBox", "Scene_Setting/panel_controllerSetting", "Scene_Collection/_scrollView/itemTemplate",
			"Scene_Collection/_infoPanel", "Scene_Collection/_animationPanel",
		};

		// The lists' cell templates that stand outside the scene's hierarchy, closed, as a prefab does.
		static readonly string[] templates =
		{
			"Scene_Lobby/Panel_PostBox/draggablePanel/itemTemplate", "Scene_Friend/friendListScrollView/itemTemplate",
			"Scene_Friend/friendRequestScrollView/itemTemplate", "Scene_Clan/clanMemberScrollView/itemTemplate",
			"Scene_Lobby/challengePanel/scrollView/itemTemplate",
		};

		/// <summary>
		/// An additive load looks in additiveScenes first and falls back to scenes; a single load
		/// uses scenes only. "TestingGround" gives Scene_Loading when loaded additively and
		/// Scene_Game otherwise.
		/// </summary>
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
			// Kept objects are made anew on each load of the scene, so loading Scene_Start twice
			// leaves two of them.
			if (keptObjects.TryGetValue(scene.name, out kept))
				foreach (string name in kept)
					UnityEngine.Object.DontDestroyOnLoad(new GameObject(name));
			// Every loaded scene must be listed, or Lookup's null makes this loop throw.
			foreach (string root in Lookup(scene.name, mode))
			{
				KeyValuePair<float, string> call;
				// GameObject.Find sees only active objects, so an inactive root gets no animation
				// call.
				GameObject go = GameObject.Find(root);
				if (go != null && animationEvents.TryGetValue(root, out call))
					go.GetComponent<MonoBehaviour>().Invoke(call.Value, call.Key);
			}
		}

		public static void OnSceneMade(Scene scene, List<GameObject> roots)
		{
			// A scene's popups are closed until the code opens them.
			Type popup = FindType("PopupPanel");
			foreach (GameObject root in roots)
				foreach (MonoBehaviour c in root.GetComponentsInChildren<MonoBehaviour>(true))
					if (popup.IsInstanceOfType(c) && c.gameObject != root)
						c.gameObject.SetActive(false);
			// The order of these steps matters. Components are added before values are set,
			// because "@" references fetch those components. Templates leave the hierarchy last,
			// because paths cannot reach them after they leave.
			foreach (KeyValuePair<string, string[]> entry in objects)
			{
				// Only the last step of the path is made; if a parent is missing, the entry is
				// skipped.
				GameObject go = At(roots, entry.Key, true);
				if (go != null)
					foreach (string component in entry.Value)
						go.AddComponent(FindType(component));
			}
			foreach (KeyValuePair<string, object> entry in values)
			{
				// The field name is whatever follows the last dot: "…/_table/_prefab.mHeight" sets
				// mHeight on _prefab. A key with no dot throws.
				int dot = entry.Key.LastIndexOf('.');
				// Values never create objects; an entry whose object is missing is skipped.
				GameObject go = At(roots, entry.Key.Substring(0, dot), false);
				if (go != null)
					SetValue(roots, go, entry.Key.Substring(dot + 1), entry.Value);
			}
			foreach (string path in closed)
			{
				GameObject go = At(roots, path, false);
				if (go != null)
					go.SetActive(false);
			}
			foreach (string path in templates)
			{
				GameObject go = At(roots, path, false);
				if (go != null)
				{
					go.SetActive(false);
					// The template is detached with its local position kept, and it no longer lies
					// under the scene's roots.
					go.transform.SetParent(null, false);
				}
			}
		}

		/// <summary>
		/// The first step matches one of this scene's roots by name, taking the first if several
		/// share it. Each later step is a direct child found by Transform.Find, inactive children
		/// included.
		/// </summary>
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
				// Walks up the base types with DeclaredOnly because GetField does not return a
				// base class's private fields.
				for (Type t = c.GetType(); t != null && field == null; t = t.BaseType)
					field = t.GetField(fieldName, flags | BindingFlags.DeclaredOnly);
				if (field == null)
					continue;
				string refs = value as string;
				if (refs != null && refs.StartsWith("@"))
				{
					// "@a,b" becomes an array of components of the field's element type, and a
					// field that is not an array takes the first one. Every path must exist, or
					// At's null throws.
					string[] paths = refs.Substring(1).Split(',');
					Type type = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType;
					System.Array found = System.Array.CreateInstance(type, paths.Length);
					for (int i = 0; i < paths.Length; i++)
						found.SetValue(At(roots, paths[i], false).GetComponent(type), i);
					value = field.FieldType.IsArray ? found : found.GetValue(0);
				}
				// If the field already holds a placeholder child named after the field, it is
				// destroyed at once so that later path lookups cannot find it. DestroyImmediate is
				// used because Destroy waits until the end of the frame.
				Component blank = field.GetValue(c) as Component;
				if (blank != null && blank.gameObject.name == fieldName && blank.transform.parent == go.transform)
					UnityEngine.Object.DestroyImmediate(blank.gameObject);
				field.SetValue(c, value);
				// Only the first component that declares the field is set. When no component
				// declares it, the value is dropped without notice.
				return;
			}
		}

		// The game's classes, the NGUI stand-in's and the engine's, by name.
		static Type FindType(string name)
		{
			// Returns the first type with that simple name, searching these three assemblies in
			// this order and ignoring namespaces, or null when there is none. Each call scans
			// every type.
			foreach (Assembly assembly in new[] { typeof(Scene_Base).Assembly, typeof(UIDraggablePanel2).Assembly, typeof(GameObject).Assembly })
				foreach (Type type in assembly.GetTypes())
					if (type.Name == name)
						return type;
			return null;
		}
	}
}
