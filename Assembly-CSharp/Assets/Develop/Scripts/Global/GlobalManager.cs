/*
 * Holds the app-wide nation and language choice, saves both in PlayerPrefs and reloads scenes when
 * they change. One instance is built when the class is first used, and its constructor runs
 * Initialize, which sets the nation from PlayerPrefs or from the system setting. The language
 * getter loads lazily: it reads PlayerPrefs first, and otherwise takes index 0 of
 * GetUsableLanguage for the current nation. Changing the language clears the loaded bundles and
 * data, then loads the language scene.
 */
namespace Global
{
	using AssetBundleManagerSpace;
	using Melravex.Awesome;
	using System.Collections.Generic;
	using UnityEngine;

	public class GlobalManager
	{
		Nations _systemNation;

		Nations _nation;

		private static bool _init = false;

		/// <summary>
		/// Set true by NoticeLanguageChanged before the asset bundles are reset.
		/// </summary>
		public bool loadGlobalAssetOnly;

		public void Initialize()
		{
			Utility.Log("GlobalManager Initialize");

			InitNation();
		}

		public Nations nation
		{
			get
			{
				return _nation;
			}
			set
			{
				// Setting the same nation stores nothing and goes straight to the logo scene
				// reload.
				if (_nation != value)
				{
					PlayerPrefs.SetInt(PrefsKey.NATION, (int)value);

					_nation = value;

					// 사용가능한 언어 중에 설정되어 있는 언어가 없으면 언어 초기화
					List<Language> languages = GetUsableLanguage(_nation);

					// Assigning NONE runs the language setter, which calls NoticeLanguageChanged;
					// deleting the key afterwards makes the next getter read fall back to the
					// nation's default. In this case the setter returns without reloading the logo
					// scene. Example: switching from TAIWAN with ENGLISH to KOREA drops ENGLISH,
					// since KOREA allows only KOREAN.
					if (!languages.Contains(language))
					{
						language = Language.NONE;

						PlayerPrefs.DeleteKey(PrefsKey.LANGUAGE);

						return;
					}
				}

				// 로고 씬 다시 로드
				AwesomeSceneManager.Get().Load(BundleNameSceneName.LOGO);
			}
		}

		private Language _language = Language.NONE;

		// 언어
		public Language language
		{
			get
			{
				if (_language == Language.NONE)
				{
					// The default of -1 means no language has been saved yet.
					if (PlayerPrefs.GetInt(PrefsKey.LANGUAGE, -1) != -1)
					{
						_language = (Language)PlayerPrefs.GetInt(PrefsKey.LANGUAGE);
					}
					else
					{
						// 한번도 설정한 적이 없으면 설정 가능한 언어 중 첫번째 언어
						_language = GetUsableLanguage(nation)[0];
					}
				}

				return _language;
			}
			set
			{
				PlayerPrefs.SetInt(PrefsKey.LANGUAGE, (int)_language);

				if (_language != value)
				{
					_language = value;

					PlayerPrefs.SetInt(PrefsKey.LANGUAGE, (int)_language);

					NoticeLanguageChanged();
				}
			}
		}

		/// <summary>
		/// The flag is set and the bundles and data are cleared before the language scene is
		/// loaded.
		/// </summary>
		private void NoticeLanguageChanged()
		{
			loadGlobalAssetOnly = true;

			AssetBundleManager.get().ResetLoad(true);

			DataManager.Clear ();

			// 언어별 씬 다시 로드
			AwesomeSceneManager.Get().Load(BundleNameSceneName.LANGUAGE);
		}

		public string NationShortName ()
		{
			return nation.ShortName();
		}

		public string LanguageShortName ()
		{
			return language.ShortName();
		}

		// 국가 코드 확인, 초기화
		// PlayerPrefs 에서 nation code가 없을 때, 시스템 국가로 판단하여 설정
		public void InitNation()
		{
			InitSystemNation();

			int nation = PlayerPrefs.GetInt(PrefsKey.NATION, -1);

			// With no saved nation, the system nation is used, and it is saved only in development
			// mode.
			if (nation == -1)
			{
				_nation = _systemNation;

				if (Constants.DEVELOPMENT_MODE)
				{
					PlayerPrefs.SetInt(PrefsKey.NATION, (int)_systemNation);
				}
			}
			else if (Constants.DEVELOPMENT_MODE)
			{
				_nation = (Nations)nation;
			}
			else
			{
				// Outside development mode a saved nation is ignored: the nation becomes KOREA and
				// NATION_SELECTED_BY_USER is stored as -1.
				PlayerPrefs.SetInt (PrefsKey.NATION_SELECTED_BY_USER, -1);
				_nation = Nations.KOREA;
			}
		}

		// 시스템 설정에 따른 국가 설정
		// 임시 : default 한국, 시스템 국가 대만
		public void InitSystemNation()
		{
			// Outside development mode the system language is not read.
			if(!Constants.DEVELOPMENT_MODE)
			{
				_systemNation = Nations.KOREA;
				return;
			}

			SystemLanguage systemNation = Application.systemLanguage;

			if (systemNation == SystemLanguage.ChineseTraditional)
			{
				_systemNation = Nations.TAIWAN;
			}
			else
			{
				_systemNation = Nations.KOREA;
			}
		}

		// 국가별 사용가능한 언어 배열 (국가에 대한 default 언어는 0번 인덱스)
		public List<Language> GetUsableLanguage(Nations nation)
		{
			// Index 0 is the default that the language getter uses; a nation with no case, such as
			// NONE, gives an empty list.
			List<Language> languages = new List<Language>();

			switch (nation)
			{
			case Nations.KOREA:
				{
					languages.Add(Language.KOREAN);
				}
				break;
			case Nations.USA:
				{
					languages.Add(Language.ENGLISH);
				}
				break;
			case Nations.JAPAN:
				{
					languages.Add(Language.JAPANESE);
				}
				break;
			case Nations.GERMANY:
				{
					languages.Add(Language.GERMAN);
				}
				break;
			case Nations.TAIWAN:
				{
					languages.Add(Language.TAIWANESE);
					languages.Add(Language.ENGLISH);
				}
				break;
			case Nations.SPAIN:
				{
					languages.Add(Language.SPANISH);
				}
				break;
			}

			return languages;
		}

		/// <summary>
		/// Created on the class's first use, so Initialize and its PlayerPrefs reads run at that
		/// moment.
		/// </summary>
		static GlobalManager _singleton = new GlobalManager();

		public static GlobalManager Get()
		{
			return _singleton;
		}

		public GlobalManager ()
		{
			Initialize ();
		}
	}
}
