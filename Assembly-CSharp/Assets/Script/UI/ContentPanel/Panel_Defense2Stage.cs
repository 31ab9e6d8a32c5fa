/*
 * Shows a stage banner for the Defense2 map. The text sprite is set at once from the stage number.
 * The background sprite waits for an asset bundle load, and the callback then picks an episode
 * atlas from the current terrain's data ID. The stage is kept in a field so that the callback can
 * read it later.
 */
using System.Collections.Generic;
using Global;
using UnityEngine;

public class Panel_Defense2Stage : MonoBehaviour
{
	private Coroutine coroutine;

	[SerializeField]
	private GameObject _gameObject;

	[SerializeField]
	private UISprite _txt;

	[SerializeField]
	private UISprite _body;

	private int _stage;

	private List<string> assetNames = new List<string>();

	public void Awake()
	{
		assetNames.Clear();
		assetNames.Add(GlobalUtility.GlobalAssetFullName("df2bg_df2_bgs_").ToLower());
	}

	public void ShowStage(bool show, int stage = 0)
	{
		if (coroutine != null)
		{
			StopCoroutine(coroutine);
		}
		if (show)
		{
			_gameObject.SetActive(true);
			// Sprite suffixes are zero-based, so stage 1 uses suffix 0.
			_txt.spriteName = "DF2TXTstage" + (stage - 1);
			_stage = stage;
			AssetBundleManager.get().LoadAssets(this, null, OnDF2AssetLoaded, assetNames);
		}
		else
		{
			_gameObject.SetActive(false);
		}
	}

	public void OnDF2AssetLoaded(bool success)
	{
		if (!success)
		{
			_body.atlas = null;
			return;
		}
		// Episodes 2 and 3 share one sprite prefix, and episode 1 uses another. An unknown map
		// clears the atlas.
		if (Constants.Defense2Map.IsEp1(Scene_Game.Get().terrain.dataID))
		{
			_body.atlas = DataManager.get().DF2_EP1;
			_body.spriteName = "df2bgstage" + (_stage - 1);
		}
		else if (Constants.Defense2Map.IsEp2(Scene_Game.Get().terrain.dataID))
		{
			_body.atlas = DataManager.get().DF2_EP2;
			_body.spriteName = "df2bg_df2bgstage" + (_stage - 1);
		}
		else if (Constants.Defense2Map.IsEp3(Scene_Game.Get().terrain.dataID))
		{
			_body.atlas = DataManager.get().DF2_EP3;
			_body.spriteName = "df2bg_df2bgstage" + (_stage - 1);
		}
		else
		{
			_body.atlas = null;
		}
	}
}
