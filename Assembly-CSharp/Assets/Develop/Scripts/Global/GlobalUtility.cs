/*
 * Extension methods that turn Nations and Language values into short codes and localized display
 * names, and back again. The reverse lookups test every enum value against the forward mapping, so
 * they find only values whose forward result equals the given string. GlobalAssetFullName builds
 * asset names from GlobalManager's current nation code.
 */
namespace Global
{
	using UnityEngine;

	using ExtensionMethods;
	using global::Global;

	public static class GlobalUtility
	{
		public static string ShortName(this Nations nation)
		{
			switch ( nation )
			{
			case Nations.KOREA:
				{
					return "ko";
				}
			case Nations.USA:
				{
					return "en";
				}
			// JAPAN and GERMANY map to an empty string; any other nation without a case, NONE
			// included, falls back to "en".
			case Nations.JAPAN:
			case Nations.GERMANY:
				{
					return string.Empty;
				}
			case Nations.TAIWAN:
				{
					return "tw";
				}
			}

			return "en";
		}

		public static string ShortName(this Language language)
		{
			switch ( language )
			{
			case Language.KOREAN:
				{
					return "ko";
				}
			case Language.ENGLISH:
				{
					return "en";
				}
			case Language.TAIWANESE:
				{
					return "tw";
				}
			}

			// Languages without a case, NONE included, give an empty string.
			return string.Empty;
		}

		public static string Name(this Nations nation)
		{
			if (nation == Nations.KOREA)
			{
				return LocalizerUtility.Localized("nation_korea");
			}
			else if (nation == Nations.TAIWAN)
			{
				return LocalizerUtility.Localized("nation_taiwan");
			}

			// Only KOREA and TAIWAN have localized names.
			return string.Empty;
		}

		public static Nations ShortNameToNation(this string nation)
		{
			var values = System.Enum.GetValues(typeof(Nations));

			for (int i = 0; i < values.Length; i++)
			{
				// The input is lowercased, and the first match in enum order wins: "EN" matches
				// USA or any nation that falls back to "en", and an empty string matches JAPAN or
				// GERMANY.
				if ( ShortName((Nations)values.GetValue(i)).Equals(nation.ToLower()) )
				{
					return (Nations)values.GetValue(i);
				}
			}

			return Nations.NONE;
		}

		public static string GlobalAssetFullName(string assetName)
		{
			// Example: nation KOREA with "icon" gives "g_ko_icon".
			return string.Format("g_{0}_{1}", GlobalManager.Get ().NationShortName(), assetName );
		}

		public static Language NameToLanguage(this string language)
		{
			var values = System.Enum.GetValues(typeof(Language));

			for (int i = 0; i < values.Length; i++)
			{
				// Matching is on localized names, so the result depends on the current
				// localization and is case-sensitive; when names are equal, the first value in
				// enum order wins.
				if (GetLanguageName((Language)values.GetValue(i)).Equals(language))
				{
					return (Language)values.GetValue(i);
				}
			}

			return Language.NONE;
		}

		public static string GetLanguageName(Language language)
		{
			// Values without a case, NONE included, keep this default text.
			string name = LocalizerUtility.Localized("language_default");

			switch (language)
			{
			case Language.KOREAN:
				{
					name = LocalizerUtility.Localized("language_korean");
				}
				break;
			case Language.ENGLISH:
				{
					name = LocalizerUtility.Localized("language_english");
				}
				break;
			case Language.JAPANESE:
			case Language.GERMAN:
			case Language.SPANISH:
				{
					name = LocalizerUtility.Localized("language_japanese");
				}
				break;
			case Language.TAIWANESE:
				{
					name = LocalizerUtility.Localized("language_taiwanese");
				}
				break;
			}

			return name;
		}
	}
}
