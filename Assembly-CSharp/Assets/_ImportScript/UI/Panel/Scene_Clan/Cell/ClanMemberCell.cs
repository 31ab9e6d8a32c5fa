/*
 * Shows one clan member row and handles its kick and info actions. init stores the scene and
 * player, and links the row to the shared scroll view. onBan then shows a yes/no confirmation and
 * calls a scene method only on YES. OnInfo passes the stored player to the friend info panel.
 */
using sylefen;
using UnityEngine;

public class ClanMemberCell : MonoBehaviour
{

	Scene_Clan scene;
	TPlayer tplayer;
	TClan tclan;

	public Panel_FriendInfo friendInfo;
	public UILabel rank, level, name;
	public UISprite medal;
	public UILabel recent, mineral, ladder, clanLadderScoreLabel;

	public GameObject scoreBox;

	bool isAdmin;

	public void init (Scene_Clan scene, UIScrollView scrollView, TPlayer tplayer, bool isAdmin, TClan tclan) {
		this.scene = scene;
		this.tplayer = tplayer;
		this.isAdmin = isAdmin;
		this.tclan = tclan;
		// Without this link, drags that start on the row would not scroll the list.
		GetComponent<UIDragScrollView> ().scrollView = scrollView;
	} 

	public void onBan () {
		MyPlayer myPlayer = GameManager.Get().myPlayer;
		// When IsSubOwner holds for this player in the local player's clan, the confirmation uses
		// a different text and the player is removed by name through PostBanSemiAdmin.
		if (Utility.IsSubOwner (tplayer.id, myPlayer.mTClan))
			GameManager.Get().showAlert(string.Format(LocalizerUtility.Localized("gui_button_nationwar_confirm_kick"), tplayer.@public.name), Panel_Alert.ButtonType.YES_NO, delegate (Panel_Alert alert, int result) {	
				if (result == (int)Panel_Alert.RetValue.YES) {
					scene.PostBanSemiAdmin(tplayer.@public.name);
				}
			});
		else
			GameManager.Get().showAlert(string.Format(LocalizerUtility.Localized("gui_button_clan_confirm_kick"), tplayer.@public.name), Panel_Alert.ButtonType.YES_NO, delegate (Panel_Alert alert, int result) {	
				if (result == (int)Panel_Alert.RetValue.YES) {
					scene.OnClickBanPlayerFromInfo();
				}
			});
	}

	public void OnInfo () {
		friendInfo.ShowInfo (tplayer);
	}
}
