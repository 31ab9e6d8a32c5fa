/*
 * Fills a popup list with the names of the languages usable in the current nation and preselects
 * the current language. When the player picks a different name, a two-button alert is shown, and
 * its callback sets the global language from the chosen name.
 */
using UnityEngine;
using System.Collections.Generic;

public class SelectGlobalSettings : MonoBehaviour {
	[SerializeField]
	private	UISprite	_toggleBtn;
	[SerializeField]
	private UILabel		_titleLabel, _curSettingLabel;
	[SerializeField]
	private UIPopupList	_popupList;

	private readonly string ARROW_DOWN = "arrow_select_h";
	private readonly string ARROW_UP = "arrow_select";

	private void Awake() {
		_curSettingLabel.text = Global.GlobalUtility.GetLanguageName(Global.GlobalManager.Get().language);
		List<Global.Language> availabelLanguages = Global.GlobalManager.Get().GetUsableLanguage(Global.GlobalManager.Get().nation);

		_popupList.items.Clear();
		for (int i = 0; i < availabelLanguages.Count; ++i)
			_popupList.items.Add(Global.GlobalUtility.GetLanguageName(availabelLanguages[i]));

		_popupList.value = Global.GlobalUtility.GetLanguageName(Global.GlobalManager.Get().language);
	}

	public void OnSelectLanguage() {
		string curLanguageName = Global.GlobalUtility.GetLanguageName(Global.GlobalManager.Get().language);

		if (_popupList.value != curLanguageName) {
			// The name is read from the popup when the alert callback runs and converted back with
			// NameToLanguage, so names must round-trip with GetLanguageName.
			Singleton<PopupManager>.Get().ShowTwoBtnAlert(LocalizerUtility.Localized("KOREAN_SET_LANGUAGE"), delegate(Panel_Alert a, int b) {
				Global.GlobalManager.Get().language = Global.GlobalUtility.NameToLanguage(_popupList.value);
			}); 
		}
	}
}
