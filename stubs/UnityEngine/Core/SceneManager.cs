// Stand-in for UnityEngine.SceneManagement: scenes are built from the Host's scene table of root classes (the Unity engine is not available here).
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode
	{
		Single = 0,
		Additive = 1
	}

	public struct Scene
	{
		internal int handle;
		string _name;

		internal Scene(int handle, string name)
		{
			this.handle = handle;
			_name = name;
		}

		public string name { get { return _name; } }
	}

	public static class SceneManager
	{
		// Set by the Host: scene name and load mode -> the names of the classes at its root, or null for a scene that is not in the build.
		public static Func<string, LoadSceneMode, IEnumerable<string>> sceneTable;

		public static event UnityEngine.Events.UnityAction<Scene, LoadSceneMode> sceneLoaded;

		// Set by the Host: fills in what the scene data holds under a root object, before the root wakes.
		public static Action<GameObject> rootMade;

		internal const int dontDestroyOnLoadHandle = -1;
		internal static int activeHandle;
		internal static readonly Dictionary<int, string> loaded = new Dictionary<int, string>();
		static readonly List<KeyValuePair<string, LoadSceneMode>> pending = new List<KeyValuePair<string, LoadSceneMode>>();
		static int lastHandle;

		public static Scene GetActiveScene()
		{
			string name;
			loaded.TryGetValue(activeHandle, out name);
			return new Scene(activeHandle, name ?? "");
		}

		public static void LoadScene(string sceneName)
		{
			LoadScene(sceneName, LoadSceneMode.Single);
		}

		// The load happens at the end of the frame, as Unity does for LoadScene.
		public static void LoadScene(string sceneName, LoadSceneMode mode)
		{
			pending.Add(new KeyValuePair<string, LoadSceneMode>(sceneName, mode));
		}

		public static bool UnloadScene(string sceneName)
		{
			foreach (KeyValuePair<int, string> s in loaded)
			{
				if (s.Value != sceneName)
					continue;
				DestroyRoots(s.Key);
				loaded.Remove(s.Key);
				if (activeHandle == s.Key)
					foreach (int h in loaded.Keys)
						activeHandle = h;
				Debug.Log("Scene unloaded: " + sceneName);
				return true;
			}
			return false;
		}

		static void DestroyRoots(int handle)
		{
			foreach (GameObject root in PlayerLoop.roots.ToArray())
				if (root.sceneHandle == handle && !root.isAsset)
					PlayerLoop.DestroyNow(root);
		}

		internal static void RunPendingLoads()
		{
			while (pending.Count > 0)
			{
				KeyValuePair<string, LoadSceneMode> p = pending[0];
				pending.RemoveAt(0);
				Load(p.Key, p.Value);
			}
		}

		static void Load(string sceneName, LoadSceneMode mode)
		{
			IEnumerable<string> rootClasses = sceneTable == null ? null : sceneTable(sceneName, mode);
			if (rootClasses == null)
			{
				Debug.LogError("Scene '" + sceneName + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			if (mode == LoadSceneMode.Single)
			{
				foreach (GameObject root in PlayerLoop.roots.ToArray())
					if (root.sceneHandle != dontDestroyOnLoadHandle && !root.isAsset)
						PlayerLoop.DestroyNow(root);
				loaded.Clear();
			}
			int handle = ++lastHandle;
			loaded[handle] = sceneName;
			int previous = activeHandle;
			activeHandle = handle;
			Debug.Log("Scene loaded: " + sceneName + (mode == LoadSceneMode.Additive ? " (additive)" : ""));
			// Every root object is made first, then they wake, as a loaded scene does.
			List<GameObject> made = new List<GameObject>();
			foreach (string className in rootClasses)
			{
				Type type = TypeFinder.Find(className, typeof(Component));
				if (type == null)
				{
					Debug.LogWarning("Scene " + sceneName + ": no class " + className + ", skipped.");
					continue;
				}
				GameObject go = new GameObject(className);
				go.activeSelfValue = false;
				go.AddComponent(type);
				made.Add(go);
			}
			if (rootMade != null)
				foreach (GameObject go in made)
					rootMade(go);
			foreach (GameObject go in made)
				go.SetActive(true);
			if (mode == LoadSceneMode.Additive)
				activeHandle = previous;
			if (sceneLoaded != null)
				sceneLoaded(new Scene(handle, sceneName), mode);
		}
	}
}
