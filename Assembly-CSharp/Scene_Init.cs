/*
 * Runs once at startup to mark init as loaded, cap the frame rate, reset asset bundles and
 * localization, preload this language's strings, then hand off to Scene_Start.
 */
using Global;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene_Init : MonoBehaviour
{
	private void Awake()
	{
		GameManager.Get().isSceneInitLoaded = true;
		Scene_Init.SetFrameRate(60);
		AssetBundleManager.@get().Clear();
		ExceptionHandler.Get().Init();
		string path = Scene_Init.Concat("localization_", GlobalManager.Get().LanguageShortName());
		// A short name of "xx" loads the Resources asset "localization_xx".
		TextAsset initJSON = Resources.Load<TextAsset>(path);
		Localizer.Get().Clear();
		Localizer.Get().PreInitialize(initJSON);
		// Single-mode load unloads this scene, so nothing should run after this call.
		Scene_Init.LoadScene("Scene_Start");
	}

	internal static void SetFrameRate(int a)
	{
		Application.targetFrameRate = a;
	}

	internal static string Concat(string a, string b)
	{
		return a + b;
	}

	internal static void LoadScene(string a)
	{
		SceneManager.LoadScene(a);
	}
}
