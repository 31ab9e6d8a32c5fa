// Stand-in for UnityEngine's Application (the Unity engine is not available here): an Android player whose data lives under the working folder.
using System;
using System.Globalization;
using System.IO;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Application
	{
		// Set by Quit(); the Host watches it to end its frame loop.
		public static bool isQuitting;

		public static bool isPlaying
		{
			get { return true; }
		}

		public static bool isEditor
		{
			get { return false; }
		}

		public static RuntimePlatform platform
		{
			get { return RuntimePlatform.Android; }
		}

		public static int targetFrameRate { get; set; } = -1;

		public static string persistentDataPath
		{
			get
			{
				string path = Path.Combine(Directory.GetCurrentDirectory(), "persistentData");
				Directory.CreateDirectory(path);
				return path;
			}
		}

		public static SystemLanguage systemLanguage
		{
			get
			{
				CultureInfo culture = CultureInfo.CurrentUICulture;
				switch (culture.TwoLetterISOLanguageName)
				{
				case "en":
					return SystemLanguage.English;
				case "ko":
					return SystemLanguage.Korean;
				case "zh":
					return culture.Name.Contains("Hant") || culture.Name.EndsWith("TW") || culture.Name.EndsWith("HK") ? SystemLanguage.ChineseTraditional : SystemLanguage.Unknown;
				default:
					return SystemLanguage.Unknown;
				}
			}
		}

		public static string loadedLevelName
		{
			get { return SceneManager.GetActiveScene().name; }
		}

		public static void LoadLevel(string name)
		{
			SceneManager.LoadScene(name);
		}

		public static void LoadLevelAdditive(string name)
		{
			SceneManager.LoadScene(name, LoadSceneMode.Additive);
		}

		public static void Quit()
		{
			isQuitting = true;
		}

		// No browser here: the address is logged.
		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL: " + url);
		}

		public static void CaptureScreenshot(string filename)
		{
			ScreenCapture.CaptureScreenshot(filename);
		}
	}
}
