/*
 * Gives text for a numeric id from a table read once, when Module1 is initialized, from the
 * embedded resource Module1.txt, which holds one id, a tab and the text per line.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace sylefenSerializer
{
	public static class Module1
	{
		private static readonly Dictionary<uint, string> _strings = Load();

		public static T no<T>(uint id) { return Get<T>(id); }
		public static T np<T>(uint id) { return Get<T>(id); }
		public static T nq<T>(uint id) { return Get<T>(id); }
		public static T nr<T>(uint id) { return Get<T>(id); }
		public static T ns<T>(uint id) { return Get<T>(id); }

		/// <summary>
		/// A missing id yields its decimal digits, so 42 gives "42"; any T but string makes the
		/// cast throw.
		/// </summary>
		private static T Get<T>(uint id)
		{
			string text;
			if (!_strings.TryGetValue(id, out text))
				text = id.ToString();
			return (T)(object)text;
		}

		private static Dictionary<uint, string> Load()
		{
			Dictionary<uint, string> strings = new Dictionary<uint, string>();
			using (Stream stream = typeof(Module1).Assembly.GetManifestResourceStream("Module1.txt"))
			using (StreamReader reader = new StreamReader(stream))
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					int tab = line.IndexOf('\t');
					// A line with nothing before its tab is skipped.
					if (tab > 0)
						strings[uint.Parse(line.Substring(0, tab))] = line.Substring(tab + 1);
				}
			}
			return strings;
		}
	}
}
