// Stand-in for Unity's Instantiate: copies a GameObject tree with its components (the Unity engine is not available here).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Cloner
	{
		static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

		internal static GameObject CloneTree(GameObject original, Dictionary<Object, Object> map)
		{
			if (map == null)
				map = new Dictionary<Object, Object>();
			GameObject copy = Copy(original, map);
			copy.name = original.name + "(Clone)";
			// References inside the copied tree point at the copies, as Unity's Instantiate does.
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Value is Component && !(pair.Value is Transform))
					Remap((Component)pair.Value, map);
			copy.activeSelfValue = original.activeSelfValue;
			if (copy.activeInHierarchy)
				PlayerLoop.ActivationChanged(copy, true);
			return copy;
		}

		static GameObject Copy(GameObject original, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(original.name);
			copy.activeSelfValue = false;
			copy.layer = original.layer;
			copy.tag = original.tag;
			map[original] = copy;
			CopyTransform(original.transform, copy.transform);
			map[original.transform] = copy.transform;
			foreach (Component c in original.components)
			{
				if (c is Transform || c.destroyed)
					continue;
				// Unity's Instantiate copies by serializing. Fields it does not serialize start
				// again at their initial values, and lists are copied. This member-wise copy keeps
				// every field, private ones too, and a copied component shares its lists with the
				// original.
				Component cc = (Component)c.ShallowCopy();
				cc.gameObjectValue = copy;
				Behaviour b = cc as Behaviour;
				if (b is not null)
				{
					b.awoken = false;
					b.enabledCalled = false;
				}
				MonoBehaviour mb = cc as MonoBehaviour;
				if (mb is not null)
					mb.started = false;
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in original.transform.children)
			{
				GameObject childCopy = Copy(child.gameObjectValue, map);
				childCopy.activeSelfValue = child.gameObjectValue.activeSelfValue;
				childCopy.transform.SetParent(copy.transform, false);
			}
			return copy;
		}

		static void CopyTransform(Transform from, Transform to)
		{
			to.localPosition = from.localPosition;
			to.localRotation = from.localRotation;
			to.localScale = from.localScale;
			RectTransform rf = from as RectTransform, rt = to as RectTransform;
			if (rf is not null && rt is not null)
			{
				rt.anchorMin = rf.anchorMin;
				rt.anchorMax = rf.anchorMax;
				rt.pivot = rf.pivot;
				rt.sizeDelta = rf.sizeDelta;
			}
		}

		static FieldInfo[] Fields(Type type)
		{
			FieldInfo[] fields;
			lock (fieldCache)
				if (fieldCache.TryGetValue(type, out fields))
					return fields;
			List<FieldInfo> list = new List<FieldInfo>();
			// Only array fields and fields of an Object type are remapped here. Unity also points
			// references held in lists and in serializable classes at the copies.
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly && (f.FieldType.IsArray || typeof(Object).IsAssignableFrom(f.FieldType)))
						list.Add(f);
			fields = list.ToArray();
			lock (fieldCache)
				fieldCache[type] = fields;
			return fields;
		}

		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			foreach (FieldInfo f in Fields(c.GetType()))
			{
				object value = f.GetValue(c);
				Object o = value as Object;
				Object mapped;
				if (o is not null && map.TryGetValue(o, out mapped))
				{
					f.SetValue(c, mapped);
					continue;
				}
				Array array = value as Array;
				if (array == null || array.Rank != 1)
					continue;
				array = (Array)array.Clone();
				if (typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
					for (int i = 0; i < array.Length; i++)
					{
						o = array.GetValue(i) as Object;
						if (o is not null && map.TryGetValue(o, out mapped))
							array.SetValue(mapped, i);
					}
				f.SetValue(c, array);
			}
		}
	}
}
