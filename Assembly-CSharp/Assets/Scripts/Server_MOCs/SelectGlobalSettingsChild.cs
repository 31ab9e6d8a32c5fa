/*
 * One entry in a nation list: its serialized index is cast to a nation, whose name becomes the
 * label text. The entry shows the check sprite and a yellow label colour when that nation is the
 * current one.
 */
using UnityEngine;

public class SelectGlobalSettingsChild : MonoBehaviour {
	const string CHECK_SPRITE_NAME = "sv_list_check_p";
	const string UNCHECK_SPRITE_NAME = "sv_list_check_n";

	Color CHECK_COLOR = new Color(1f, 254f / 255, 1f / 255);

	[SerializeField]
	UILabel _label;
	[SerializeField]
	UISprite _checked;
	[SerializeField]
	int _idx;

	SelectGlobalSettings _parent;
	Global.Nations _nation;
	
	public void Initialize(SelectGlobalSettings parent) {
		_parent = parent;
		_nation = (Global.Nations)_idx;

		_label.text = Global.GlobalUtility.Name(_nation);
		SetChecked(_nation == Global.GlobalManager.Get().nation);
	}

	public void OnClickChild() {
	}
	public void SetChecked(bool check) {
		_checked.spriteName = check ? CHECK_SPRITE_NAME : UNCHECK_SPRITE_NAME;
		_label.color = check ? CHECK_COLOR : Color.white;
	}
}
