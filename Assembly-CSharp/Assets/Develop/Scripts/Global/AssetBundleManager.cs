/*
 * A singleton tracks which asset names count as loaded and which patch version was last taken.
 * StartDownload and LoadAssets both run Finish on the caller's MonoBehaviour, which waits one
 * frame, records any names, then reports progress 1 and success. Unloading removes names, and
 * Clear and ResetLoad wipe the record.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace AssetBundleManagerSpace
{
}

// There are no asset bundles here: every asset comes through Resources, so a load finishes on the next frame.
public class AssetBundleManager
{
	public delegate void Callback(bool success);
	public delegate void ProgressCallback(float progress);

	public static List<string> necAssetBundleNames = new List<string>();

	private static AssetBundleManager _instance;

	public bool necAssetLoaded;
	public bool loadedAll;

	private List<string> _loadedAssets = new List<string>();
	/// <summary>
	/// -1 marks no download; StartDownload sets the server's version, and ResetLoad(false) puts it
	/// back to -1.
	/// </summary>
	private int _downloadedPatchVersion = -1;

	public static AssetBundleManager get()
	{
		if (_instance == null)
		{
			_instance = new AssetBundleManager();
		}
		return _instance;
	}

	public static AssetBundleManager Get()
	{
		return get();
	}

	public string persistentDataPath
	{
		get { return Application.persistentDataPath; }
	}

	public void Clear()
	{
		_loadedAssets.Clear();
		necAssetLoaded = false;
		loadedAll = false;
		Utility.ClearCached();
	}

	public void ResetLoad(bool keepDownloaded = false)
	{
		Clear();
		if (!keepDownloaded)
		{
			_downloadedPatchVersion = -1;
		}
	}

	public bool IsPatchVersionEqualsToServer()
	{
		return _downloadedPatchVersion == GameManager.Get().patchsetVersion;
	}

	public void StartDownload(MonoBehaviour owner, ProgressCallback onProgress, Callback onFinish, bool globalOnly)
	{
		// The version is recorded before the coroutine runs, so it counts as downloaded during the
		// one-frame wait.
		_downloadedPatchVersion = GameManager.Get().patchsetVersion;
		owner.StartCoroutine(Finish(null, onProgress, onFinish));
	}

	public List<string> GetNecAssetNames()
	{
		return new List<string>(necAssetBundleNames);
	}

	public List<string> GetNeedToUnloadNecAssets()
	{
		// Gives the loaded names that are also in the static list, so loaded A,B with a list of
		// B,C gives B.
		return _loadedAssets.FindAll(delegate(string name) { return necAssetBundleNames.Contains(name); });
	}

	public void LoadAssets(MonoBehaviour owner, ProgressCallback onProgress, Callback onFinish, List<string> assetNames)
	{
		owner.StartCoroutine(Finish(assetNames, onProgress, onFinish));
	}

	private IEnumerator Finish(List<string> assetNames, ProgressCallback onProgress, Callback onFinish)
	{
		yield return null;

		if (assetNames != null)
		{
			for (int i = 0; i < assetNames.Count; i++)
			{
				// Duplicates are skipped, so loading the same name twice keeps one entry.
				if (!_loadedAssets.Contains(assetNames[i]))
				{
					_loadedAssets.Add(assetNames[i]);
				}
			}
		}
		if (onProgress != null)
		{
			onProgress(1f);
		}
		if (onFinish != null)
		{
			onFinish(true);
		}
	}

	public void Unload(string assetName, bool unloadAllLoadedObjects, bool immediate)
	{
		// Only a name that is present resets loadedAll and clears the cache; an unknown name does
		// nothing.
		if (_loadedAssets.Remove(assetName))
		{
			loadedAll = false;
			Utility.ClearCached();
		}
	}

	public void UnloadAll(List<string> assetNames, bool unloadAllLoadedObjects, bool immediate)
	{
		if (assetNames == null)
		{
			return;
		}
		// Copying lets a caller pass _loadedAssets itself, since Unload removes from that list
		// while this loop runs.
		List<string> names = new List<string>(assetNames);
		for (int i = 0; i < names.Count; i++)
		{
			Unload(names[i], unloadAllLoadedObjects, immediate);
		}
	}

	public void UnloadAssets(List<string> assetNames, bool unloadAllLoadedObjects)
	{
		UnloadAll(assetNames, unloadAllLoadedObjects, false);
	}
}
