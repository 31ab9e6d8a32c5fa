/*
 * While the popup is open, back closes the clan mark popup through the scene and returns false.
 */
using UnityEngine;

public class Panel_ClanMark : PopupPanel {
	
	public override bool OnBack(){
		if (isOpen) {
			Scene_Clan.Get().OnClickCloseClanMark();
			return false;
		}
		return true;
	}
}
