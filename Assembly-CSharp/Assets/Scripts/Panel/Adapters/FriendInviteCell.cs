/*
 * Fills one friend row in the invite panel and sends an invite-room packet for that player. A
 * static map shared by all rows keeps each player's last invite time. A rebuilt row therefore
 * keeps its button disabled until 60 units of Utility.getTime have passed.
 */
using UnityEngine;
using sylefen;
using System.Collections.Generic;

/// <summary>
/// 친구 초대 셀(로우) 표현.
/// </summary>
public class FriendInviteCell : MonoBehaviour
{
	public UILabel name;
	public UILabel level;
	public UISprite medal;

	private Panel_FriendInvite panel;
	private TPlayer player;
	public UIButton button;

	// 플레이어별 초대 타임 스탬프 목록.
	private static Dictionary<long, double> TimeMarkers = new Dictionary<long, double> ();

	public void init(UIScrollView scrollView, Panel_FriendInvite panel, TPlayer tplayer)
	{
		player = tplayer;
		this.panel = panel;

		name.text = tplayer.@public.name;
		level.text = string.Format(LocalizerUtility.Localized("MNU0010"), tplayer.@public.level);
		medal.atlas = DataManager.get ().medalAtlas;
		// The sprite name is the level clamped to 1..100. For example, level 0 gives "1" and level
		// 250 gives "100".
		medal.spriteName = Mathf.Min(100, Mathf.Max(1, tplayer.@public.level)).ToString ();
		medal.MarkAsChanged ();
		
		this.GetComponent<UIDragScrollView>().scrollView = scrollView;

		button.isEnabled = TimeMarkers.ContainsKey (tplayer.id) == false || Utility.getTime() - TimeMarkers [tplayer.id] >= 60;
	}

	/// <summary>
	/// 초대하기.
	/// </summary>
	public void onInvite()
	{
		GameObject go = UICamera.selectedObject;
		// The clicked object is hidden right away, so it cannot be pressed twice.
		go.SetActive (false);

		// 초대 신청.
		Packet p = new Packet ();
		p.type = Packet.Type.SEND_INVITE_ROOM;
		
		// 요청.
		SendInviteRoom inv = new SendInviteRoom ();
		inv.playerID = player.id;
		Utility.AppendValue (p, inv);

		// 서버로 패킷 송신.
		ClientManager.SendPacket (p, true);

		// 패널 제거.
		panel.hide ();
		
		// 타임 스탬프 갱신.
		TimeMarkers [player.id] = Utility.getTime ();

		// The button stays off until init runs again after the cooldown.
		button.isEnabled = false;
	}
}
