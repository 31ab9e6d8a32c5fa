// Stand-in for the scene data Unity deserializes into a component: serialized fields left null get blank values (the Unity engine is not available here).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class BlankFields
	{
		// Blank components get blank fields of their own down to this depth; deeper ones stay null.
		const int MaxDepth = 3;

		[ThreadStatic] static List<Component> chain;
		static readonly Dictionary<Type, FieldInfo[]> cache = new Dictionary<Type, FieldInfo[]>();

		static FieldInfo[] SerializedFields(Type type)
		{
			FieldInfo[] fields;
			lock (cache)
				if (cache.TryGetValue(type, out fields))
					return fields;
			List<FieldInfo> list = new List<FieldInfo>();
			for (Type t = type; t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly && (f.Attributes & FieldAttributes.NotSerialized) == 0 && (f.IsPublic || HasSerializeField(f)))
						list.Add(f);
			fields = list.ToArray();
			lock (cache)
				cache[type] = fields;
			return fields;
		}

		static bool HasSerializeField(FieldInfo f)
		{
			foreach (object a in f.GetCustomAttributes(false))
				if (a.GetType().Name == "SerializeField" || a.GetType().Name == "SerializeFieldAttribute")
					return true;
			return false;
		}

		internal static void Fill(Component owner)
		{
			if (chain == null)
				chain = new List<Component>();
			// The fields that the scene leaves empty: the ones that Resources/Scene/CLASS/empty.txt lists, one a line.
			string emptyFile = Resources.FindFile("Scene/" + owner.GetType().Name + "/empty");
			string[] empty = emptyFile != null ? System.IO.File.ReadAllLines(emptyFile) : new string[0];
			foreach (FieldInfo f in SerializedFields(owner.GetType()))
			{
				if (f.GetValue(owner) != null || Array.IndexOf(empty, f.Name) >= 0)
					continue;
				Type ft = f.FieldType;
				object value = null;
				if (ft == typeof(string))
					value = "";
				else if (ft.IsArray && ft.GetArrayRank() == 1)
					value = BlankArray(owner, f.Name, ft.GetElementType());
				else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))
					value = Activator.CreateInstance(ft);
				else if (chain.Count < MaxDepth && (ft == typeof(GameObject) || IsBlankComponent(ft)))
					value = Blank(owner, f.Name, ft);
				else if (ft == typeof(Material))
					value = new Material((Shader)null) { name = f.Name };
				if (value != null)
					f.SetValue(owner, value);
			}
		}

		// An array the scene fills: as many blank elements as Resources/Scene/CLASS/FIELD.txt says, else none.
		static Array BlankArray(Component owner, string fieldName, Type et)
		{
			string file = Resources.FindFile("Scene/" + owner.GetType().Name + "/" + fieldName);
			int count = 0;
			if (file == null || chain.Count >= MaxDepth || (et != typeof(GameObject) && !IsBlankComponent(et)) || !int.TryParse(System.IO.File.ReadAllText(file).Trim(), out count))
				count = 0;
			Array array = Array.CreateInstance(et, count);
			for (int i = 0; i < count; i++)
				array.SetValue(Blank(owner, fieldName + i, et), i);
			return array;
		}

		static bool IsBlankComponent(Type ft)
		{
			return typeof(Component).IsAssignableFrom(ft) && !ft.IsAbstract && ft != typeof(Component) && ft != typeof(Behaviour) && ft != typeof(MonoBehaviour);
		}

		// A child GameObject named after the field, carrying a component of the field's type; an owner of that type up the chain,
		// or the loaded scene's root object of that class (a cell made at run time that points at its scene), is used instead.
		static object Blank(Component owner, string fieldName, Type ft)
		{
			if (ft != typeof(GameObject))
			{
				for (int i = chain.Count - 1; i >= 0; i--)
					if (ft.IsInstanceOfType(chain[i]))
						return chain[i];
				foreach (GameObject root in PlayerLoop.roots)
					if (!root.isAsset && root.name == ft.Name && root.GetComponent(ft) != null)
						return root.GetComponent(ft);
			}
			// The placeholder Resources/Scene/CLASS/FIELD.prefab where there is one: the prefab that the scene hands to a
			// GameObject field; for a component field, the other components that its object carries, one a line, and the
			// values that the scene gives the component's own fields ("set FIELD VALUE").
			string prefab = "Scene/" + owner.GetType().Name + "/" + fieldName;
			string prefabFile = Resources.FindFile(prefab);
			if (ft == typeof(GameObject) && prefabFile != null)
				return Resources.Load(prefab, typeof(GameObject));
			GameObject go = new GameObject(fieldName);
			go.transform.SetParent(owner.transform, false);
			// The scene's objects that start hidden: the fields that Resources/Scene/CLASS/inactive.txt lists, one a line.
			string inactive = Resources.FindFile("Scene/" + owner.GetType().Name + "/inactive");
			if (inactive != null && Array.IndexOf(System.IO.File.ReadAllLines(inactive), fieldName) >= 0)
				go.SetActive(false);
			if (ft == typeof(GameObject))
				return go;
			if (typeof(Transform).IsAssignableFrom(ft))
				return ft.IsInstanceOfType(go.transform) ? go.transform : null;
			chain.Add(owner);
			try
			{
				string[] lines = prefabFile != null ? System.IO.File.ReadAllLines(prefabFile) : new string[0];
				Resources.Placeholder(go, lines);
				Component made = go.AddComponent(ft);
				Resources.SetValues(made, lines);
				return made;
			}
			catch (Exception e)
			{
				Debug.LogException(e);
				return null;
			}
			finally
			{
				chain.RemoveAt(chain.Count - 1);
			}
		}
	}
}
