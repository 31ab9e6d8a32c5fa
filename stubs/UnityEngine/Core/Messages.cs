// Stand-in for the Unity player's calling of MonoBehaviour messages by name (the Unity engine is not available here).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Messages
	{
		const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo[]> cache = new Dictionary<KeyValuePair<Type, string>, MethodInfo[]>();

		// Methods of that name with no parameter or one, from the class up to (not into) the stand-in's bases, private ones included.
		static MethodInfo[] Candidates(Type type, string name)
		{
			KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(type, name);
			MethodInfo[] found;
			lock (cache)
				if (cache.TryGetValue(key, out found))
					return found;
			List<MethodInfo> list = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(Flags))
					if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1)
						list.Add(m);
			found = list.ToArray();
			lock (cache)
				cache[key] = found;
			return found;
		}

		internal static MethodInfo Find(Type type, string name, object arg)
		{
			MethodInfo fallback = null;
			foreach (MethodInfo m in Candidates(type, name))
			{
				ParameterInfo[] ps = m.GetParameters();
				if (arg == null && ps.Length == 0)
					return m;
				if (ps.Length == 1 && (arg == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(arg)))
					return m;
				if (ps.Length == 0 && fallback == null)
					fallback = m;
			}
			return fallback;
		}

		internal static object Invoke(object target, MethodInfo m, object[] args)
		{
			try
			{
				return m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException ?? e);
			}
			catch (ArgumentException e)
			{
				Debug.LogException(e);
			}
			return null;
		}

		// Calls the message with no argument if the class has it; returns what it returned.
		internal static object Call(Component c, string name)
		{
			foreach (MethodInfo m in Candidates(c.GetType(), name))
				if (m.GetParameters().Length == 0)
					return Invoke(c, m, null);
			return null;
		}

		internal static void Call(Component c, string name, object arg)
		{
			foreach (MethodInfo m in Candidates(c.GetType(), name))
				if (m.GetParameters().Length == 1)
				{
					Invoke(c, m, new object[] { arg });
					return;
				}
		}
	}
}
