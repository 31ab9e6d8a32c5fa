// Stand-in for the Unity player's lookup of script classes by name (the Unity engine is not available here).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class TypeFinder
	{
		static readonly Dictionary<string, Type> cache = new Dictionary<string, Type>();
		static bool referencesLoaded;

		// A class of that name (any namespace) deriving from baseType, from the loaded assemblies.
		internal static Type Find(string name, Type baseType)
		{
			string key = name + "|" + baseType.FullName;
			Type found;
			lock (cache)
				if (cache.TryGetValue(key, out found))
					return found;
			found = Search(name, baseType);
			if (found == null && !referencesLoaded)
			{
				referencesLoaded = true;
				LoadReferences();
				found = Search(name, baseType);
			}
			lock (cache)
				cache[key] = found;
			return found;
		}

		static Type Search(string name, Type baseType)
		{
			Type best = null;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type[] types;
				try
				{
					types = a.GetTypes();
				}
				catch (ReflectionTypeLoadException e)
				{
					types = e.Types;
				}
				foreach (Type t in types)
				{
					if (t == null || t.Name != name || t.IsAbstract || t.IsGenericTypeDefinition || !baseType.IsAssignableFrom(t))
						continue;
					if (t.Namespace == null && !t.IsNested)
						return t;
					if (best == null)
						best = t;
				}
			}
			return best;
		}

		static void LoadReferences()
		{
			Assembly entry = Assembly.GetEntryAssembly();
			if (entry == null)
				return;
			foreach (AssemblyName n in entry.GetReferencedAssemblies())
			{
				try
				{
					Assembly.Load(n);
				}
				catch (Exception)
				{
				}
			}
		}
	}
}
