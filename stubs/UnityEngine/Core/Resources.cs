// Stand-in for UnityEngine.Resources, reading the Host's Resources/ folder; what is not there is a blank placeholder (the Unity engine is not available here).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly string[] textExtensions = { ".txt", ".xml", ".json", ".bytes", ".csv", ".html", ".htm", ".yaml", ".fnt" };
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			return Load(path, typeof(Object));
		}

		public static T Load<T>(string path) where T : Object
		{
			return (T)Load(path, typeof(T));
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			string key = path + "|" + systemTypeInstance.FullName;
			Object asset;
			if (loaded.TryGetValue(key, out asset) && asset)
				return asset;
			asset = Find(path, systemTypeInstance);
			loaded[key] = asset;
			return asset;
		}

		static Object Find(string path, Type type)
		{
			string name = Path.GetFileName(path);
			string file = FindFile(path);
			if (file != null && Array.IndexOf(textExtensions, Path.GetExtension(file).ToLowerInvariant()) >= 0)
			{
				if (!type.IsAssignableFrom(typeof(TextAsset)))
					return null;
				TextAsset text = new TextAsset(File.ReadAllBytes(file));
				text.name = name;
				return text;
			}
			if (type == typeof(TextAsset))
				return null;
			if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
				return BlankPrefab(name, type, file != null && Path.GetExtension(file) == ".prefab" ? File.ReadAllLines(file) : new string[0]);
			// A placeholder image: a blank texture of the image's size.
			if (type == typeof(Texture2D) && file != null)
			{
				Texture2D texture = new Texture2D(0, 0);
				texture.LoadImage(File.ReadAllBytes(file));
				texture.name = name;
				return texture;
			}
			// Missing art and other assets: a blank object of the type asked for.
			try
			{
				Object blank = (Object)Activator.CreateInstance(type, true);
				blank.name = name;
				return blank;
			}
			catch (MissingMethodException)
			{
				return BlankWithDefaults(name, type);
			}
			catch (Exception)
			{
				return null;
			}
		}

		// For an asset class without an empty constructor (Texture2D): its shortest constructor with zero/null arguments.
		static Object BlankWithDefaults(string name, Type type)
		{
			System.Reflection.ConstructorInfo best = null;
			foreach (System.Reflection.ConstructorInfo c in type.GetConstructors())
				if (best == null || c.GetParameters().Length < best.GetParameters().Length)
					best = c;
			if (best == null)
				return null;
			System.Reflection.ParameterInfo[] ps = best.GetParameters();
			object[] args = new object[ps.Length];
			for (int i = 0; i < ps.Length; i++)
				args[i] = ps[i].ParameterType.IsValueType ? Activator.CreateInstance(ps[i].ParameterType) : null;
			try
			{
				Object blank = (Object)best.Invoke(args);
				blank.name = name;
				return blank;
			}
			catch (Exception)
			{
				return null;
			}
		}

		internal static string FindFile(string path)
		{
			string full = Path.Combine(PlayerLoop.resourcesFolder, path);
			string dir = Path.GetDirectoryName(full);
			if (!Directory.Exists(dir))
				return null;
			string[] files = Directory.GetFiles(dir, Path.GetFileName(full) + ".*");
			return files.Length > 0 ? files[0] : null;
		}

		// A prefab that is not there: a blank GameObject carrying the MonoBehaviour of the same name where one exists,
		// and what a placeholder NAME.prefab file lists (a blank atlas carries its UIAtlas).
		static Object BlankPrefab(string name, Type type, string[] components)
		{
			GameObject go = new GameObject(name);
			PlayerLoop.roots.Remove(go);
			go.isAsset = true;
			Type script = TypeFinder.Find(name, typeof(MonoBehaviour));
			if (script != null)
				go.AddComponent(script);
			Placeholder(go, components);
			if (!typeof(Component).IsAssignableFrom(type))
				return go;
			Component c = go.GetComponent(type);
			if (c == null && !type.IsAbstract)
				c = go.AddComponent(type);
			return c;
		}

		// A placeholder NAME.prefab's lines on the object: a component's class name a line; "tag NAME" is the object's tag
		// (the scene's main camera); "child NAME CLASS" a child carrying CLASS (a button's label).
		internal static void Placeholder(GameObject go, string[] lines)
		{
			foreach (string line in lines)
				if (line.StartsWith("tag "))
					go.tag = line.Substring(4).Trim();
				else if (line.StartsWith("child "))
				{
					string[] child = line.Split(' ');
					GameObject childObject = new GameObject(child[1]);
					childObject.transform.SetParent(go.transform, false);
					childObject.AddComponent(TypeFinder.Find(child[2], typeof(Component)));
				}
				else if (line.Trim().Length > 0 && !line.StartsWith("set "))
					go.AddComponent(TypeFinder.Find(line.Trim(), typeof(Component)));
		}

		// A placeholder's "set FIELD VALUE" lines: the values that the scene gives the component's fields (a cell's item id).
		internal static void SetValues(Component component, string[] lines)
		{
			foreach (string line in lines)
				if (line.StartsWith("set "))
				{
					string[] set = line.Split(' ');
					System.Reflection.FieldInfo field = component.GetType().GetField(set[1], System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
					field.SetValue(component, Convert.ChangeType(set[2], field.FieldType, System.Globalization.CultureInfo.InvariantCulture));
				}
		}

		public static Object[] FindObjectsOfTypeAll(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (Object asset in loaded.Values)
				if (asset && type.IsInstanceOfType(asset) && !found.Contains(asset))
					found.Add(asset);
			foreach (Object o in Object.FindObjectsOfType(type))
				if (!found.Contains(o))
					found.Add(o);
			return found.ToArray();
		}

		public static void UnloadUnusedAssets()
		{
		}
	}

	public class TextAsset : Object
	{
		readonly byte[] _bytes;

		public TextAsset(byte[] bytes)
		{
			_bytes = bytes;
		}

		public byte[] bytes { get { return _bytes; } }
		public string text { get { return new StreamReader(new MemoryStream(_bytes), System.Text.Encoding.UTF8).ReadToEnd(); } }
	}
}
