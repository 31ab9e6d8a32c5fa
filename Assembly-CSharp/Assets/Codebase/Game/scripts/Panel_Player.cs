/*
 * Drives the lobby's foldable player-info panel. Init places the panel's pieces for the open or
 * closed state at once, with no animation. OnClickToggle flips the same _opened flag, plays the
 * matching clip and shows or hides the lobby's best-friend button. Reload is independent of that
 * state: it copies the profile held by GameManager's myPlayer into the labels and sprites, so it
 * must be called again whenever that data changes.
 */
using sylefen;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class Panel_Player : MonoBehaviour
{
	/// <summary>
	/// 접고 펼치는 대상.
	/// </summary>
	public Transform			backgroundTransform = null;
	public Transform			playerSpriteTransform = null;
	public WidgetAlpha			playerSimpleInfoAlpha = null;

	/// <summary>
	/// 레벨에 따라 변경되는 훈장.
	/// </summary>
	public UISprite				levelSprite = null;
	public UILabel			    levelLabel = null;
	public UILabel				nameLabel = null;
	public UISprite				expGaugeSprite = null;
	public UILabel				expLabel = null;
	public UISprite				myCurrentEmblem = null;
	public UISprite				myCurrentLadderEmblem = null;
	public UILabel				clanLabel = null;
	public UILabel				zombieKillLabel = null;
	public UILabel				humanKillLabel = null;
	public UILabel				survivalLabel = null;
	public UILabel				rankingLabel = null;

	public UISprite				toggleButtonSprite = null;


	public Animation			anim = null;


	/// <summary>
	/// 패널의 열림/닫힘.
	/// </summary>
	bool						_opened = true;


	public void Init(bool opened = true)
	{
		_opened = opened;

		// Open puts the background at x 0 and the character at (-80, -280); closed slides the
		// background to -276 and the character to (-220, -280).
		backgroundTransform.localPosition = new Vector3((_opened == true) ? 0.0f : -276.0f, 0.0f);
		playerSpriteTransform.localPosition = new Vector3((_opened == true) ? -80.0f : -220.0f, -280.0f);

		// The compact info block is shown only while the panel is closed (alpha 1) and hidden
		// while open.
		playerSimpleInfoAlpha.alpha = (_opened == true) ? 0.0f : 1.0f;

		toggleButtonSprite.spriteName = (_opened) ? "btn_lobby_top_m_close" : "btn_lobby_top_m_open";
	}

	public void Reload()
	{
		MyPlayer my = GameManager.Get().myPlayer;

		levelSprite.atlas = DataManager.get().medalAtlas;
		// Level is clamped to 1..100 before becoming the medal sprite name, so level 0 shows "1"
		// and level 150 shows "100".
		levelSprite.spriteName = "" + Mathf.Min(100, Mathf.Max(1, my.tplayer.@public.level));
		levelSprite.MarkAsChanged();

		int ladderMarkID = my.tplayer.@public.ladderMarkID;
		int[] ladderLevel = { 400, 550, 700, 850, 1000, 1150, 1300, 1450 };

		// Level
		levelLabel.text = string.Format("Lv.{0}", my.tplayer.@public.level);

		// Nickname
		nameLabel.text = Utility.NickColor(my.tplayer.@public.name, my.tplayer.@public.nameColor);

		int baseEXP = my.tplayer.@private.baseEXP;
		// Progress is measured from the current level's base, e.g. base 1000, exp 1300, max 1500
		// gives 300 / 500, fill 0.6 and "300 / 500 (60%)".
		int exp = my.tplayer.@private.exp - baseEXP;
		int maxEXP = my.tplayer.@private.maxEXP - baseEXP;
		// A zero or negative span shows a full gauge and the raw amount, and avoids dividing by
		// zero.
		expGaugeSprite.fillAmount = (maxEXP <= 0) ? 1.0f : (exp / (float)maxEXP);
		expLabel.text = maxEXP <= 0
			? string.Format("{0} Exp", exp)
			: string.Format("{0} / {1} ({2}%)", exp, maxEXP, (exp / (float)maxEXP) * 100.0f);

		TEmblem emblem = my.tplayer.@private.currentEmblem;

		ResourceEmblem resourceEmb = ResourceManager.get().GetEmblemByID(emblem.dataID);
		myCurrentEmblem.atlas = DataManager.get().newEmblemAtlas;
		myCurrentEmblem.spriteName = (resourceEmb == null) ? string.Empty : resourceEmb.imageName;

		myCurrentLadderEmblem.atlas = DataManager.get().newEmblemAtlas;
		// -1 means no ladder mark; otherwise the ID indexes the threshold table, e.g. 2 gives
		// "img_mark_s700".
		myCurrentLadderEmblem.spriteName = (ladderMarkID == -1) ? "ic_null" : string.Format("img_mark_s{0}", ladderLevel[ladderMarkID]);

		clanLabel.text = (string.IsNullOrEmpty(my.tplayer.@public.clanName))
			? string.Format("{0}{1}", LocalizerUtility.L("not_joined_clan"), LocalizerUtility.L("exclamation")) // (아직 클랜에 가입하지 않았습니다.)
			: my.tplayer.@public.clanName;

		zombieKillLabel.text = my.tplayer.@private.oniKill.ToString();
		humanKillLabel.text = my.tplayer.@private.humanKill.ToString();
		survivalLabel.text = my.tplayer.@private.survival.ToString();

		// A negative rank shows the localized "no_show" text instead of a number.
		rankingLabel.text = (my.tplayer.@private.rank < 0)
			? LocalizerUtility.Localized("no_show")
			: my.tplayer.@private.rank + LocalizerUtility.Localized("rank");
	}

	public void OnClickToggle()
	{
		_opened = !_opened;

		anim.Play((_opened) ? "player_panel_open" : "player_panel_close");
		toggleButtonSprite.spriteName = (_opened) ? "btn_lobby_top_m_close" : "btn_lobby_top_m_open";

		Dictionary<string, TKeyValue> keyValues = Utility.ToMap(GameManager.Get().loginResult.keyValues);
		// A missing "oniKing" key counts as false.
		bool isOniKing = keyValues.ContainsKey("oniKing") ? Utility.BoolValue(keyValues["oniKing"]) : false;

		// The button appears 0.25 s after closing, and only for oniKing players; opening hides it
		// at once.
		if (_opened == false && isOniKing)
		{
			StartCoroutine(ToggleBestFriendBtn());
		}
		else
		{
			Scene_Lobby.Get().bestFriendBtn.SetActive(false);
		}

		// Stores the open state (1 open, 0 closed) under this key.
		PlayerPrefs.SetInt("hasOniKing", _opened ? 1 : 0);
		PlayerPrefs.Save();

		Scene_Lobby.Get().RefreshHotTimeBtn();
	}

	public IEnumerator ToggleBestFriendBtn()
    {
		yield return new WaitForSeconds(0.25f);
		Scene_Lobby.Get().bestFriendBtn.SetActive(true);
	}
}
