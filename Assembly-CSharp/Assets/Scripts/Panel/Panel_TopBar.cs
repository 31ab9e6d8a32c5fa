/*
 * Shows a scene title and, once GameManager has a player, gameMoney in the mineral label and
 * cashMoney in the gas label. Either label may be missing, and Start, Init and callers refresh it.
 */
using UnityEngine;

public class Panel_TopBar : MonoBehaviour
{
	public UILabel sceneNameLabel;
	public UILabel mineralLabel;
	public UILabel gasLabel;

	void Start()
	{
		Refresh();
	}

	public void Init(string sceneName)
	{
		sceneNameLabel.text = sceneName;
		Refresh();
	}

	public void Refresh()
	{
		MyPlayer myPlayer = GameManager.Get().myPlayer;
		if (myPlayer == null)
		{
			return;
		}

		if (mineralLabel != null)
			mineralLabel.text = myPlayer.tplayer.@private.gameMoney.ToString();
		if (gasLabel != null)
			gasLabel.text = myPlayer.tplayer.@private.cashMoney.ToString();
	}
}
