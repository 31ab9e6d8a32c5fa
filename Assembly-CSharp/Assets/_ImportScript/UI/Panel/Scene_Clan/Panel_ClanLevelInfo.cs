/*
 * While the popup is open, back closes it through the clan scene and returns false.
 */
using UnityEngine;

public class Panel_ClanLevelInfo : PopupPanel {
	
	public override bool OnBack(){
		if (isOpen) {
			Scene_Clan.Get().OnClickClanLevelInfoClose();
			return false;
		}
		return true;
	}
}
