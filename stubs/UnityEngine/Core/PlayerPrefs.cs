// Stand-in for UnityEngine.PlayerPrefs, kept in a JSON file in the working folder (the Unity engine is not available here).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null)
					return values;
				values = new Dictionary<string, object>();
				if (!File.Exists(PlayerLoop.prefsFile))
					return values;
				// Each key is stored as [kind, text]: kind i = int, f = float, s = string.
				Dictionary<string, string[]> stored = JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(PlayerLoop.prefsFile));
				foreach (KeyValuePair<string, string[]> p in stored)
				{
					if (p.Value[0] == "i")
						values[p.Key] = int.Parse(p.Value[1], CultureInfo.InvariantCulture);
					else if (p.Value[0] == "f")
						values[p.Key] = float.Parse(p.Value[1], CultureInfo.InvariantCulture);
					else
						values[p.Key] = p.Value[1];
				}
				return values;
			}
		}

		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void SetFloat(string key, float value) { Values[key] = value; }
		public static void SetString(string key, string value) { Values[key] = value; }

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static string GetString(string key) { return GetString(key, ""); }

		public static int GetInt(string key, int defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue;
		}

		public static string GetString(string key, string defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { Values.Remove(key); }
		public static void DeleteAll() { Values.Clear(); }

		public static void Save()
		{
			Dictionary<string, string[]> stored = new Dictionary<string, string[]>();
			foreach (KeyValuePair<string, object> p in Values)
			{
				if (p.Value is int)
					stored[p.Key] = new[] { "i", ((int)p.Value).ToString(CultureInfo.InvariantCulture) };
				else if (p.Value is float)
					stored[p.Key] = new[] { "f", ((float)p.Value).ToString("R", CultureInfo.InvariantCulture) };
				else
					stored[p.Key] = new[] { "s", (string)p.Value };
			}
			File.WriteAllText(PlayerLoop.prefsFile, JsonSerializer.Serialize(stored));
		}
	}
}
